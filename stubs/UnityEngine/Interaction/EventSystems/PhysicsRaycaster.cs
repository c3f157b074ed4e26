// Stand-in of UnityEngine.EventSystems.PhysicsRaycaster: pointer rays through its camera against 3D colliders.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    [RequireComponent(typeof(Camera))]
    public class PhysicsRaycaster : BaseRaycaster
    {
        public LayerMask eventMask = -1;

        public override Camera eventCamera => GetComponent<Camera>();
        public int finalEventMask => eventCamera == null ? -1 : eventCamera.cullingMask & eventMask;

        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            var cam = eventCamera;
            if (cam == null || !cam.pixelRect.Contains(eventData.position)) return;
            // Unity divides this clip-plane gap by the ray's z direction, so oblique rays reach
            // further there.
            foreach (var h in Physics.RaycastAll(cam.ScreenPointToRay(eventData.position), cam.farClipPlane - cam.nearClipPlane, finalEventMask))
                resultAppendList.Add(new RaycastResult
                {
                    gameObject = h.collider.gameObject, module = this, distance = h.distance, index = resultAppendList.Count
                });
        }
    }
}
