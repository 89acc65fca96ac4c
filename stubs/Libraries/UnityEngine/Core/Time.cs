// Stand-in for UnityEngine.Time: the clock of the engine loop, advanced by EngineLoop.Frame (simulated time, not the wall clock).
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }

        public static float unscaledTime { get; internal set; }

        public static float unscaledDeltaTime { get; internal set; }

        // The simulated unscaled time since start, so that runs that skip ahead stay consistent.
        public static float realtimeSinceStartup
        {
            get { return unscaledTime; }
        }

        public static int frameCount { get; internal set; }

        public static float timeScale { get; set; } = 1f;
    }
}
