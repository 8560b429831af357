// Stand-in for Unity's UnityEngine.SocialPlatforms.UserState.
namespace UnityEngine.SocialPlatforms
{
    public enum UserState
    {
        Online,
        OnlineAndAway,
        OnlineAndBusy,
        Offline,
        Playing
    }
}
