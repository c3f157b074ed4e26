// Stand-in of UnityEngine.UI.Graphic: a UI element with a colour and a screen rect that pointer rays
// can hit (raycastTarget). Its depth is its place in its root canvas's hierarchy (later draws on top).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
        public virtual bool raycastTarget { get; set; } = true;
        public virtual Material material { get; set; }

        public RectTransform rectTransform => transform as RectTransform;
        public Canvas canvas
        {
            get
            {
                for (var t = transform; t != null; t = t.parent)
                    if (t.GetComponent<Canvas>() is Canvas c && c.enabled) return c;
                return null;
            }
        }

        public int depth
        {
            get
            {
                var c = canvas;
                if (c == null) return -1;
                int n = 0;
                return Count(c.rootCanvas.transform, ref n) ? n : -1;
            }
        }
        bool Count(Transform t, ref int n)
        {
            if (t == transform) return true;
            n++;
            foreach (Transform ch in t) if (Count(ch, ref n)) return true;
            return false;
        }
    }
}
