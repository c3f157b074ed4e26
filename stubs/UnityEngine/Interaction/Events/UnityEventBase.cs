// Stand-in of UnityEngine.Events.UnityEventBase: persistent listeners (inspector data: a target object and a
// method name; Instantiate copies them, re-pointed to the copied target) called first, then runtime listeners
// (Instantiate does not copy them, as in Unity).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine.Events
{
    [Serializable]
    public abstract class UnityEventBase
    {
        internal List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();
        [NonSerialized] internal List<Delegate> m_Calls = new List<Delegate>();

        List<Delegate> Calls => m_Calls ??= new List<Delegate>();

        public void RemoveAllListeners() => Calls.Clear();
        protected void AddCall(Delegate call) { if (call != null) Calls.Add(call); }

        // listener exceptions reach the caller unwrapped, as in Unity
        protected void InvokeAll(object[] args)
        {
            try
            {
                foreach (var p in m_PersistentCalls.ToArray())
                {
                    var m = p.target.GetType().GetMethod(p.methodName, BindingFlags.Instance | BindingFlags.Public);
                    m.Invoke(p.target, m.GetParameters().Length == 0 ? null : args);
                }
                foreach (var c in Calls.ToArray()) c.DynamicInvoke(args);
            }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }

    [Serializable]
    internal sealed class PersistentCall
    {
        public Object target;
        public string methodName;
    }
}
