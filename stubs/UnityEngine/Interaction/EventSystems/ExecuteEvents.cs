// Stand-in of UnityEngine.EventSystems.ExecuteEvents: sends an event to the handlers on an object,
// or to the nearest object up its parents that has one. A handler's exception is logged and the rest still run.
using System;

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Unlike Unity's ExecuteEvents, this stub has no ready-made EventFunction fields such as
    /// pointerClickHandler, so every caller passes its own lambda as the functor.
    /// </summary>
    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        static T[] Handlers<T>(GameObject go) where T : IEventSystemHandler =>
            go == null || !go.activeInHierarchy ? Array.Empty<T>() : Array.FindAll(go.GetComponents<T>(), h => !(h is Behaviour b) || b.isActiveAndEnabled);

        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            var hs = Handlers<T>(target);
            foreach (var h in hs)
            {
                try { functor(h, eventData); }
                catch (Exception e) { Messages.Report(e); }
            }
            return hs.Length > 0;
        }

        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
        {
            for (var t = root == null ? null : root.transform; t != null; t = t.parent)
                if (Execute(t.gameObject, eventData, callbackFunction)) return t.gameObject;
            return null;
        }

        public static bool CanHandleEvent<T>(GameObject go) where T : IEventSystemHandler => Handlers<T>(go).Length > 0;

        public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
        {
            for (var t = root == null ? null : root.transform; t != null; t = t.parent)
                if (CanHandleEvent<T>(t.gameObject)) return t.gameObject;
            return null;
        }
    }
}
