/*
 * RectTransform helpers that copy one transform's layout onto another and change a single axis of
 * the anchored position or the size delta. Each setter reads the Vector2, changes one component
 * and assigns it back, because Vector2 is a struct and the property returns a copy.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Talmenix
{
    public static class RectTransformExtension
    {
        /// <summary>
        /// The pivot is copied first and the anchors before the offsets, because offsets are measured
        /// from both. The offsets also rewrite anchoredPosition and sizeDelta, so sizeDelta is written last.
        /// </summary>
        public static void CopyFrom(this RectTransform rectTransform, RectTransform other)
        {
            rectTransform.pivot = other.pivot;
            rectTransform.anchoredPosition = other.anchoredPosition;
            rectTransform.anchoredPosition3D = other.anchoredPosition3D;
            rectTransform.anchorMax = other.anchorMax;
            rectTransform.anchorMin = other.anchorMin;
            rectTransform.offsetMax = other.offsetMax;
            rectTransform.offsetMin = other.offsetMin;
            // localScale is independent of anchors and offsets, so its place in this order does
            // not matter.
            rectTransform.localScale = other.localScale;
            rectTransform.sizeDelta = other.sizeDelta;
        }

        public static void SetAnchoredX(this RectTransform rectTransform, float x)
        {
            Vector2 pos = rectTransform.anchoredPosition;
            pos.x = x;
            rectTransform.anchoredPosition = pos;
        }

        public static void SetAnchoredY(this RectTransform rectTransform, float y)
        {
            Vector2 pos = rectTransform.anchoredPosition;
            pos.y = y;
            rectTransform.anchoredPosition = pos;
        }

        /// <summary>
        /// sizeDelta.x is the width only when anchorMin.x equals anchorMax.x; with stretched
        /// anchors it is the amount added to the anchor span, so anchors 0..1 in a 200-wide parent
        /// with x = 20 give a width of 220.
        /// </summary>
        public static void SetWidth(this RectTransform rectTransform, float x)
        {
            Vector2 sizeDelta = rectTransform.sizeDelta;
            sizeDelta.x = x;
            rectTransform.sizeDelta = sizeDelta;
        }

        /// <summary>
        /// Same rule as SetWidth on the vertical axis: with stretched anchors, y is added to the
        /// anchor span's height.
        /// </summary>
        public static void SetHeight(this RectTransform rectTransform, float y)
        {
            Vector2 sizeDelta = rectTransform.sizeDelta;
            sizeDelta.y = y;
            rectTransform.sizeDelta = sizeDelta;
        }

    }
}
