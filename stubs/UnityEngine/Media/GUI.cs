// Stand-in of UnityEngine.GUI: immediate-mode GUI draws nothing.
namespace UnityEngine
{
    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style) { }
    }
}
