// Stand-in of UnityEngine.GUI: immediate-mode GUI draws nothing; the last label drawn is kept for the host to read.
namespace UnityEngine
{
    public static class GUI
    {
        internal static string lastLabel;
        public static Color color { get; set; } = Color.white;
        public static void Label(Rect position, string text) => lastLabel = text;
        public static void Label(Rect position, string text, GUIStyle style) => lastLabel = text;
    }
}
