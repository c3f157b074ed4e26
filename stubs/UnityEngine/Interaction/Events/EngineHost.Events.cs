// The host's side of the stand-in engine for events: wiring a listener as scene or prefab data does.
using UnityEngine.Events;

namespace UnityEngine
{
    public static partial class EngineHost
    {
        /// Adds call (a public method of a UnityEngine.Object) as a persistent listener, as the inspector does.
        public static void AddPersistentListener(UnityEventBase e, System.Delegate call) =>
            e.m_PersistentCalls.Add(new PersistentCall { target = (Object)call.Target, methodName = call.Method.Name });
    }
}
