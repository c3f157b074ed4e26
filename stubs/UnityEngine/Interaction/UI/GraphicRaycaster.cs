// Stand-in of UnityEngine.UI.GraphicRaycaster: pointer hits on the raycast-target graphics of its canvas,
// by their screen rect, topmost (highest depth) first; reversed graphics are skipped as in Unity.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : BaseRaycaster
    {
        public bool ignoreReversedGraphics = true;

        Canvas canvas => GetComponent<Canvas>();
        bool Overlay => canvas.renderMode == RenderMode.ScreenSpaceOverlay || canvas.renderMode == RenderMode.ScreenSpaceCamera && canvas.worldCamera == null;
        public override Camera eventCamera => Overlay ? null : canvas.worldCamera != null ? canvas.worldCamera : Camera.main;
        public override int sortOrderPriority => Overlay ? canvas.sortingOrder : int.MinValue;
        public override int renderOrderPriority => Overlay ? canvas.rootCanvas.renderOrder : int.MinValue;

        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            var cv = canvas;
            if (cv == null || !cv.enabled) return;
            cv.rootCanvas.Sync();
            var cam = eventCamera;
            var pos = eventData.position;
            if (cam != null && !cam.pixelRect.Contains(pos)) return;
            var hits = new List<(Graphic g, int depth)>();
            // Unlike Unity, this stub checks no Mask, RectMask2D, CanvasGroup or blocking objects,
            // so a graphic that is masked out or under a non-blocking group still counts as hit
            // here.
            foreach (Graphic g in FindObjectsOfType(typeof(Graphic)))
                if (g.raycastTarget && g.IsActive() && g.canvas == cv && RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, pos, cam))
                    hits.Add((g, g.depth));
            hits.Sort((a, b) => b.depth.CompareTo(a.depth));
            var ray = RectTransformUtility.ScreenPointToRay(cam, pos);
            foreach (var (g, d) in hits)
            {
                var t = g.transform;
                var fwd = t.rotation * Vector3.forward;
                if (ignoreReversedGraphics && Vector3.Dot(cam == null ? Vector3.forward : cam.transform.rotation * Vector3.forward, fwd) <= 0) continue;
                float dist = 0f;
                if (cam != null && cv.renderMode != RenderMode.ScreenSpaceOverlay)
                {
                    dist = Vector3.Dot(fwd, t.position - ray.origin) / Vector3.Dot(fwd, ray.direction);
                    if (dist < 0) continue;
                }
                resultAppendList.Add(new RaycastResult
                {
                    gameObject = g.gameObject, module = this, distance = dist, index = resultAppendList.Count,
                    depth = d, sortingLayer = cv.sortingLayerID, sortingOrder = cv.sortingOrder
                });
            }
        }
    }
}
