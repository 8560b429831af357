// Stand-in for Unity's UnityEngine.Random: seedable, so runs can be repeated.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random generator = new System.Random(0);

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>
        /// 0 to 1, both ends included.
        /// </summary>
        public static float value { get { return (float)(generator.Next(0, 1000001) / 1000000.0); } }

        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        /// <summary>
        /// The integer form leaves out max, as Unity's does.
        /// </summary>
        public static int Range(int min, int max)
        {
            return max > min ? generator.Next(min, max) : min;
        }
    }
}
