// Stand-in of UnityEngine.UI.Text: a label's string and font settings.
namespace UnityEngine.UI
{
    public class Text : Graphic
    {
        public virtual string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
    }
}
