// Stand-in of UnityEngine.EventSystems.PointerEventData: one pointer's state as the EventSystem tracks it.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class PointerEventData : BaseEventData
    {
        public GameObject pointerEnter, pointerPress, rawPointerPress, pointerDrag, pointerClick;
        public RaycastResult pointerCurrentRaycast, pointerPressRaycast;
        public List<GameObject> hovered = new List<GameObject>();
        public bool eligibleForClick, dragging;
        public Vector2 position, delta, pressPosition;

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public Camera pressEventCamera => pointerPressRaycast.module?.eventCamera;
        public bool IsPointerMoving() => delta.sqrMagnitude > 0f;
    }
}
