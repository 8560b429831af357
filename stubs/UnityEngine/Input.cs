// Stand-in for Unity's UnityEngine.Input: one finger on the touch screen, moved by the host.
namespace UnityEngine
{
    public static class Input
    {
        private static Touch finger;
        private static bool down;

        public static int touchCount { get { return down ? 1 : 0; } }

        public static Touch GetTouch(int index)
        {
            return finger;
        }

        internal static void Touch(Vector2 position)
        {
            if (!down)
            {
                finger = new Touch { phase = TouchPhase.Began, position = position };
                down = true;
            }
            else
            {
                finger.phase = position == finger.position ? TouchPhase.Stationary : TouchPhase.Moved;
                finger.position = position;
            }
        }

        internal static void Release()
        {
            down = false;
        }

        /// <summary>
        /// A finger that began or moved this frame is held still in the next, unless moved again.
        /// </summary>
        internal static void EndFrame()
        {
            finger.phase = TouchPhase.Stationary;
        }
    }
}
