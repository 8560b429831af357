// Stand-in for Unity's UnityEngine.SocialPlatforms.IScore; the game only passes it along.
namespace UnityEngine.SocialPlatforms
{
    public interface IScore
    {
    }
}
