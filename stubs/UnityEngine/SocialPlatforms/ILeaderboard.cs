// Stand-in for Unity's UnityEngine.SocialPlatforms.ILeaderboard; the game only passes it along.
namespace UnityEngine.SocialPlatforms
{
    public interface ILeaderboard
    {
    }
}
