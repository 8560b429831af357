// Stand-in for Unity's UnityEngine.ForceMode.
namespace UnityEngine
{
    public enum ForceMode
    {
        Force,
        Acceleration,
        Impulse,
        VelocityChange
    }
}
