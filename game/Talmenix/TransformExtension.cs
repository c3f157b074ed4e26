using UnityEngine;

namespace Talmenix
{
    public static class TransformExtension
    {
        /// <summary>
        /// Sets the layer of every descendant; the transform's own object is left as it is.
        /// </summary>
        public static void SetChildrenLayer(this Transform transform, int layer)
        {
            foreach (Transform child in transform)
            {
                child.gameObject.layer = layer;
                child.SetChildrenLayer(layer);
            }
        }

        /// <summary>
        /// The first T found among the descendants, not on the transform itself; null when none.
        /// </summary>
        public static T GetComponentOnlyInChildren<T>(this Transform transform, bool includeInactive)
        {
            foreach (var c in transform.GetComponentsInChildren<T>(includeInactive))
            {
                if (((Component)(object)c).transform != transform)
                    return c;
            }
            return default(T);
        }
    }
}
