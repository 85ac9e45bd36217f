// Stand-in for Unity's Random: Range over ints (upper bound excluded) and floats, seeded by the host.
namespace UnityEngine
{
    public static class Random
    {
        internal static System.Random random = new System.Random(0);

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }
}
