/*
 * Sets a UI Graphic's color from separate channels; alpha defaults to opaque.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Talmenix
{
    public static class GraphicExtension
    {
        public static void SetColor(this Graphic graphic, float r, float g, float b, float a = 1f)
        {
            graphic.color = new Color(r, g, b, a);
        }
    }
}
