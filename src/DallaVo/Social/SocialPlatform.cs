/*
 * Abstract contract for a social backend: authentication, achievements, leaderboards, scores,
 * friends, user lookup and native UI screens. Each asynchronous operation reports through a
 * callback.
 */
using System;
using UnityEngine.SocialPlatforms;

namespace DallaVo.Social
{
    public abstract class SocialPlatform
    {
        public SocialPlatform()
        {
            // This virtual call runs the subclass override before the subclass constructor body
            // executes, so the override sees the subclass's field initializers but not values
            // assigned in its constructor.
            InitialiseSocialPlatform();
        }

        /// <summary>
        /// Only subclasses can assign it; outside code reads it through LocalUser.
        /// </summary>
        protected IDallaVoLocalUser localUser;

        public IDallaVoLocalUser LocalUser { get { return localUser; } }

        protected abstract void InitialiseSocialPlatform();
        public abstract bool HasScoreImplementation { get; }
        public abstract bool CanPubliclyPost { get; }
        public abstract void Authenticate(IDallaVoLocalUser user, Action<bool> callback);
        public abstract IAchievement CreateAchievement();
        public abstract ILeaderboard CreateLeaderboard();
        public abstract bool GetLoading(ILeaderboard board);
        public abstract void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback);
        public abstract void LoadAchievements(Action<IAchievement[]> callback);
        public abstract void LoadFriends(IDallaVoLocalUser user, Action<bool> callback);
        public abstract void LoadScores(ILeaderboard board, Action<bool> callback);
        /// <summary>
        /// Unlike the overload above, which takes an ILeaderboard and reports only a success flag,
        /// this one takes a leaderboard ID and passes the scores themselves to the callback.
        /// </summary>
        public abstract void LoadScores(string leaderboardID, Action<IScore[]> callback);
        public abstract void LoadUsers(string[] userIDs, Action<IDallaVoUserProfile[]> callback);
        public abstract void ReportProgress(string achievementID, double progress, Action<bool> callback);
        public abstract void ReportScore(long score, string board, Action<bool> callback);
        public abstract void ShowAchievementsUI();
        public abstract void ShowLeaderboardUI();
    }
}
