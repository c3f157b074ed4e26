// Stand-in of UnityEngine.EventSystems.EventSystem with the standalone input module folded in: each
// frame the current EventSystem reads Input's mouse, raycasts (UI first, then 3D through
// PhysicsRaycasters) and sends the pointer events the way Unity's StandaloneInputModule does,
// bubbling to the nearest parent with a handler.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        internal static readonly List<EventSystem> systems = new List<EventSystem>();
        public int pixelDragThreshold = 10;
        [NonSerialized] PointerEventData pointer;

        public static EventSystem current
        {
            get { systems.RemoveAll(s => s == null); return systems.Count > 0 ? systems[0] : null; }
            set { if (value == null) return; systems.Remove(value); systems.Insert(0, value); }
        }

        void OnEnable() { if (!systems.Contains(this)) systems.Add(this); }
        void OnDisable() => systems.Remove(this);

        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            foreach (BaseRaycaster r in FindObjectsOfType(typeof(BaseRaycaster)))
                if (r.IsActive()) r.Raycast(eventData, raycastResults);
            raycastResults.Sort(Compare);
        }

        // Unity's RaycastComparer: nearer camera depth, module priorities, sorting order, graphic depth, distance.
        static int Compare(RaycastResult a, RaycastResult b)
        {
            if (a.module != b.module)
            {
                Camera ca = a.module.eventCamera, cb = b.module.eventCamera;
                if (ca != null && cb != null && ca.depth != cb.depth) return cb.depth.CompareTo(ca.depth);
                if (a.module.sortOrderPriority != b.module.sortOrderPriority) return b.module.sortOrderPriority.CompareTo(a.module.sortOrderPriority);
                if (a.module.renderOrderPriority != b.module.renderOrderPriority) return b.module.renderOrderPriority.CompareTo(a.module.renderOrderPriority);
            }
            if (a.sortingLayer != b.sortingLayer) return b.sortingLayer.CompareTo(a.sortingLayer);
            if (a.sortingOrder != b.sortingOrder) return b.sortingOrder.CompareTo(a.sortingOrder);
            if (a.depth != b.depth && a.module.rootRaycaster == b.module.rootRaycaster) return b.depth.CompareTo(a.depth);
            if (a.distance != b.distance) return a.distance.CompareTo(b.distance);
            return a.index.CompareTo(b.index);
        }

        void Update()
        {
            if (current != this) return;
            // Only the mouse position and the left button are read, while Unity's
            // StandaloneInputModule also handles right and middle buttons, touches, the scroll
            // wheel and keyboard navigation.
            Vector2 pos = Input.mousePosition;
            var p = pointer ??= new PointerEventData(this) { position = pos };
            p.delta = pos - p.position;
            p.position = pos;
            var results = new List<RaycastResult>();
            RaycastAll(p, results);
            p.pointerCurrentRaycast = results.Count > 0 ? results[0] : default;
            var over = p.pointerCurrentRaycast.gameObject;

            if (Input.GetMouseButtonDown(0))
            {
                p.eligibleForClick = true;
                p.delta = Vector2.zero;
                p.dragging = false;
                p.pressPosition = pos;
                p.pointerPressRaycast = p.pointerCurrentRaycast;
                var pressed = ExecuteEvents.ExecuteHierarchy<IPointerDownHandler>(over, p, (h, e) => h.OnPointerDown((PointerEventData)e));
                var click = ExecuteEvents.GetEventHandler<IPointerClickHandler>(over);
                if (pressed == null) pressed = click;
                p.pointerPress = pressed;
                p.rawPointerPress = over;
                p.pointerClick = click;
                p.pointerDrag = ExecuteEvents.GetEventHandler<IDragHandler>(over);
                ExecuteEvents.Execute<IInitializePotentialDragHandler>(p.pointerDrag, p, (h, e) => h.OnInitializePotentialDrag((PointerEventData)e));
            }
            if (Input.GetMouseButtonUp(0))
            {
                ExecuteEvents.Execute<IPointerUpHandler>(p.pointerPress, p, (h, e) => h.OnPointerUp((PointerEventData)e));
                if (p.pointerClick != null && p.pointerClick == ExecuteEvents.GetEventHandler<IPointerClickHandler>(over) && p.eligibleForClick)
                    ExecuteEvents.Execute<IPointerClickHandler>(p.pointerClick, p, (h, e) => h.OnPointerClick((PointerEventData)e));
                if (p.pointerDrag != null && p.dragging)
                    ExecuteEvents.ExecuteHierarchy<IDropHandler>(over, p, (h, e) => h.OnDrop((PointerEventData)e));
                p.eligibleForClick = false;
                p.pointerPress = p.rawPointerPress = p.pointerClick = null;
                if (p.pointerDrag != null && p.dragging)
                    ExecuteEvents.Execute<IEndDragHandler>(p.pointerDrag, p, (h, e) => h.OnEndDrag((PointerEventData)e));
                p.dragging = false;
                p.pointerDrag = null;
            }

            EnterExit(p, over);

            if (p.pointerDrag == null || !p.IsPointerMoving()) return;
            // The threshold applies to every drag here, while Unity skips it when a handler sets
            // useDragThreshold to false in OnInitializePotentialDrag, as its Slider does.
            if (!p.dragging && (p.pressPosition - p.position).sqrMagnitude >= pixelDragThreshold * pixelDragThreshold)
            {
                ExecuteEvents.Execute<IBeginDragHandler>(p.pointerDrag, p, (h, e) => h.OnBeginDrag((PointerEventData)e));
                p.dragging = true;
            }
            if (!p.dragging) return;
            if (p.pointerPress != p.pointerDrag)
            {
                ExecuteEvents.Execute<IPointerUpHandler>(p.pointerPress, p, (h, e) => h.OnPointerUp((PointerEventData)e));
                p.eligibleForClick = false;
                p.pointerPress = p.rawPointerPress = null;
            }
            ExecuteEvents.Execute<IDragHandler>(p.pointerDrag, p, (h, e) => h.OnDrag((PointerEventData)e));
        }

        // Unity's HandlePointerExitAndEnter: exit up to the common parent, enter down from it.
        static void EnterExit(PointerEventData p, GameObject target)
        {
            if (target == null || p.pointerEnter == null)
            {
                foreach (var h in p.hovered.ToArray()) ExecuteEvents.Execute<IPointerExitHandler>(h, p, (x, e) => x.OnPointerExit((PointerEventData)e));
                p.hovered.Clear();
                if (target == null) { p.pointerEnter = null; return; }
            }
            if (p.pointerEnter == target) return;
            Transform common = null;
            for (var t = p.pointerEnter == null ? null : p.pointerEnter.transform; t != null && common == null; t = t.parent)
                if (target.transform.IsChildOf(t)) common = t;
            for (var t = p.pointerEnter == null ? null : p.pointerEnter.transform; t != null && t != common; t = t.parent)
            {
                ExecuteEvents.Execute<IPointerExitHandler>(t.gameObject, p, (x, e) => x.OnPointerExit((PointerEventData)e));
                p.hovered.Remove(t.gameObject);
            }
            p.pointerEnter = target;
            for (var t = target.transform; t != null && t != common; t = t.parent)
            {
                ExecuteEvents.Execute<IPointerEnterHandler>(t.gameObject, p, (x, e) => x.OnPointerEnter((PointerEventData)e));
                p.hovered.Add(t.gameObject);
            }
        }
    }
}
