// Stand-in of UnityEngine.EventSystems.PointerEventData: one pointer's state as the EventSystem tracks it.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left, Right, Middle }

        GameObject m_PointerPress;
        public GameObject pointerEnter, rawPointerPress, pointerDrag, pointerClick;
        public GameObject lastPress { get; private set; }
        public RaycastResult pointerCurrentRaycast, pointerPressRaycast;
        public List<GameObject> hovered = new List<GameObject>();
        public bool eligibleForClick, useDragThreshold = true, dragging;
        public int pointerId = -1, clickCount;
        public Vector2 position, delta, pressPosition;
        public float clickTime;
        public InputButton button;

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public GameObject pointerPress
        {
            get => m_PointerPress;
            set { if (m_PointerPress == value) return; lastPress = m_PointerPress; m_PointerPress = value; }
        }
        public Camera enterEventCamera => pointerCurrentRaycast.module?.eventCamera;
        public Camera pressEventCamera => pointerPressRaycast.module?.eventCamera;
        public bool IsPointerMoving() => delta.sqrMagnitude > 0f;
    }
}
