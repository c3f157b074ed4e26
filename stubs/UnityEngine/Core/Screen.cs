// Stand-in of UnityEngine.Screen: a screen size the host sets (default 1280x720).
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
    }
}
