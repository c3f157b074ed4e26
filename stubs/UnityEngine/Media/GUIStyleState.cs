// Stand-in of UnityEngine.GUIStyleState: the text colour of one state of a GUIStyle.
namespace UnityEngine
{
    public class GUIStyleState
    {
        public Color textColor { get; set; } = Color.black;
    }
}
