// Stand-in of UnityEngine.Events.UnityEventBase: runtime listeners (Instantiate does not copy them, as in Unity).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine.Events
{
    [Serializable]
    public abstract class UnityEventBase
    {
        [NonSerialized] internal List<Delegate> m_Calls = new List<Delegate>();

        List<Delegate> Calls => m_Calls ??= new List<Delegate>();

        public void RemoveAllListeners() => Calls.Clear();
        protected void AddCall(Delegate call) { if (call != null) Calls.Add(call); }

        // listener exceptions reach the caller unwrapped, as in Unity
        protected void InvokeAll(object[] args)
        {
            foreach (var c in Calls.ToArray())
            {
                try { c.DynamicInvoke(args); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }
        }
    }
}
