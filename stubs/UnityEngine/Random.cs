// Stand-in for the Unity engine: Random, one seedable random sequence for the whole game.
namespace UnityEngine
{
    public static class Random
    {
        // 2^24 equal steps, so that 0 and 1 are both reachable, as in Unity.
        private const int STEPS = 1 << 24;

        private static System.Random _random = new System.Random();

        public static void InitState(int seed)
        {
            _random = new System.Random(seed);
        }

        /// <summary>
        /// A float from 0 to 1, both inclusive.
        /// </summary>
        public static float value
        {
            get { return _random.Next(STEPS + 1) / (float)STEPS; }
        }

        /// <summary>
        /// A float from min to max, both inclusive.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        /// <summary>
        /// An int from min (inclusive) to max (exclusive); min when the range is empty.
        /// </summary>
        public static int Range(int min, int max)
        {
            return min < max ? _random.Next(min, max) : min;
        }
    }
}
