// Stand-in for Unity's UnityEngine.SocialPlatforms.IAchievement; the game only passes it along.
namespace UnityEngine.SocialPlatforms
{
    public interface IAchievement
    {
    }
}
