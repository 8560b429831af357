// Stand-in for Unity's UnityEngine.SocialPlatforms.IAchievementDescription; the game only passes it along.
namespace UnityEngine.SocialPlatforms
{
    public interface IAchievementDescription
    {
    }
}
