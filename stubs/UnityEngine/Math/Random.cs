// Stand-in of UnityEngine.Random: a generator with Unity's ranges (int max exclusive, float max inclusive).
namespace UnityEngine
{
    public static class Random
    {
        /// <summary>
        /// Draws from an unseeded System.Random, so no sequence matches Unity's generator, and with
        /// no InitState a sequence cannot be replayed.
        /// </summary>
        static readonly System.Random rng = new System.Random();
        public static float value => (float)(rng.Next(0, 16777217) / 16777216.0);
        public static float Range(float min, float max) => min + (max - min) * value;
        public static int Range(int min, int max) => max > min ? rng.Next(min, max) : max < min ? max + 1 + rng.Next(0, min - max) : min;
        public static Quaternion rotation
        {
            get
            {
                float u1 = value, u2 = Range(0f, Mathf.PI * 2f), u3 = Range(0f, Mathf.PI * 2f);
                float a = Mathf.Sqrt(1f - u1), b = Mathf.Sqrt(u1);
                return new Quaternion(a * Mathf.Sin(u2), a * Mathf.Cos(u2), b * Mathf.Sin(u3), b * Mathf.Cos(u3));
            }
        }
    }
}
