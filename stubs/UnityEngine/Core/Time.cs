// Stand-in of UnityEngine.Time: fixed-step time advanced by EngineHost.Step (scaled and unscaled).
namespace UnityEngine
{
    public static class Time
    {
        internal static double timeD, unscaledD;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time => (float)timeD;
        public static float unscaledTime => (float)unscaledD;
        /// <summary>
        /// Returns the stepped unscaled time, not wall-clock time as Unity does.
        /// </summary>
        public static float realtimeSinceStartup => (float)unscaledD;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }

        internal static void Clear()
        {
            timeD = unscaledD = 0;
            deltaTime = unscaledDeltaTime = 0;
            timeScale = 1f;
            frameCount = 0;
        }

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            timeD += deltaTime;
            unscaledD += dt;
        }
    }
}
