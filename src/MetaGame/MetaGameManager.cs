using UnityEngine;

namespace MetaGame
{
    /// <summary>
    /// The player's progress over all runs, kept in PlayerPrefs: total plays, best distance, and
    /// the accumulated score that sets the player's level.
    /// </summary>
    public class MetaGameManager
    {
        private const string totalPlaysKey = "META_TOTAL_PLAYS";
        private const string bestDistanceKey = "META_BEST_DISTANCE";
        private const string totalScoreKey = "META_TOTAL_SCORE";

        /// <summary>
        /// The accumulated score that reaches level 2 (Key.InitialLevelScores).
        /// </summary>
        private readonly int initialLevelScores;

        /// <summary>
        /// The further score for each level after that (Key.NextLevelScoreIncrement).
        /// </summary>
        private readonly int nextLevelScoreIncrement;

        public MetaGameManager(int initialLevelScores, int nextLevelScoreIncrement)
        {
            this.initialLevelScores = initialLevelScores;
            this.nextLevelScoreIncrement = nextLevelScoreIncrement;
        }

        public int GetTotalPlays()
        {
            return PlayerPrefs.GetInt(totalPlaysKey);
        }

        public int GetBestDistance()
        {
            return PlayerPrefs.GetInt(bestDistanceKey);
        }

        public int GetTotalScore()
        {
            return PlayerPrefs.GetInt(totalScoreKey);
        }

        /// <summary>
        /// Level 1 until the accumulated score reaches initialLevelScores, then one more level for
        /// each further nextLevelScoreIncrement; for example, with 2000 and 1000, a score of 3500
        /// is level 3.
        /// </summary>
        public int GetPlayerLevel()
        {
            int totalScore = GetTotalScore();
            if (totalScore < initialLevelScores)
            {
                return 1;
            }
            return 2 + (totalScore - initialLevelScores) / nextLevelScoreIncrement;
        }

        /// <summary>
        /// Counts a finished run, keeps its distance when it is the best, and adds its score.
        /// </summary>
        public void RecordPlay(int distance, int score)
        {
            PlayerPrefs.SetInt(totalPlaysKey, GetTotalPlays() + 1);
            PlayerPrefs.SetInt(bestDistanceKey, Mathf.Max(GetBestDistance(), distance));
            PlayerPrefs.SetInt(totalScoreKey, GetTotalScore() + score);
            PlayerPrefs.Save();
        }
    }
}
