// Stand-in of UnityEngine.Screen: a 1280x720 screen.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }
}
