// Stand-in for the Unity engine: the game's clock, which the frame loop moves on.
namespace UnityEngine
{
    public static class Time
    {
        internal static double now, real;

        public static float timeScale = 1;
        public static float deltaTime { get; private set; }
        public static float realtimeSinceStartup { get { return (float)real; } }

        internal static void Advance(float seconds)
        {
            deltaTime = seconds * timeScale;
            now += deltaTime;
            real += seconds;
        }

        internal static void Reset()
        {
            now = real = 0;
            deltaTime = 0;
            timeScale = 1;
        }
    }
}
