// Stand-in of UnityEngine.Canvas. A root canvas in a screen-space mode drives its RectTransform as Unity
// does: overlay (or camera mode without a camera) = screen pixels as world units; camera mode = a plane
// planeDistance in front of worldCamera filling its view. Updated on enable and each LateUpdate.
using System;

namespace UnityEngine
{
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode;
        public Camera worldCamera;
        public int sortingOrder, sortingLayerID;
        public float planeDistance = 100f, scaleFactor = 1f;

        public bool isRootCanvas => transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null;
        public Canvas rootCanvas { get { var c = this; for (var p = transform.parent; p != null; p = p.parent) if (p.GetComponent<Canvas>() is Canvas pc && pc.enabled) c = pc; return c; } }
        public int renderOrder => 0;

        void OnEnable() => Sync();
        void LateUpdate() => Sync();

        internal void Sync()
        {
            if (!isRootCanvas || renderMode == RenderMode.WorldSpace || !(transform is RectTransform rt)) return;
            float w = Screen.width, h = Screen.height, s = scaleFactor;
            rt.sizeDelta = new Vector2(w / s, h / s);
            var cam = worldCamera;
            if (renderMode == RenderMode.ScreenSpaceOverlay || cam == null)
            {
                rt.rotation = Quaternion.identity;
                rt.localScale = new Vector3(s, s, s);
                rt.position = new Vector3(w / 2f, h / 2f, 0f);
                return;
            }
            float d = planeDistance, viewH = cam.orthographic ? 2f * cam.orthographicSize : 2f * d * (float)Math.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
            float k = viewH / h * s;
            rt.rotation = cam.transform.rotation;
            rt.localScale = new Vector3(k, k, k);
            rt.position = cam.ScreenToWorldPoint(new Vector3(cam.pixelRect.center.x, cam.pixelRect.center.y, d));
        }
    }
}
