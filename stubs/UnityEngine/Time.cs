// Stand-in for Unity's UnityEngine.Time: game time that Scene advances by one fixed step a frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }

        public static int frameCount { get; internal set; }

        public static float deltaTime { get { return fixedDeltaTime; } }

        public static float fixedDeltaTime { get; set; } = 0.02f;
    }
}
