// Stand-in of UnityEngine.Events.UnityEventBase: runtime listeners plus "persistent" (inspector-wired) ones.
// Persistent calls name a method on a target Object (re-pointed by Instantiate) or hold a delegate;
// RemoveAllListeners leaves them, as in Unity. Hosts wire them with AddPersistentListener.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine.Events
{
    [Serializable]
    public abstract class UnityEventBase
    {
        [Serializable]
        internal class PersistentCall
        {
            public Object target;
            public string methodName;
            public Delegate call;
        }

        [SerializeField] internal List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();
        [NonSerialized] internal List<Delegate> m_Calls = new List<Delegate>();

        List<Delegate> Calls => m_Calls ??= new List<Delegate>();

        public int GetPersistentEventCount() => m_PersistentCalls.Count;
        public Object GetPersistentTarget(int index) => m_PersistentCalls[index].target;
        public string GetPersistentMethodName(int index) => m_PersistentCalls[index].methodName;

        // A listener that stays like an inspector-wired one; a delegate on an Object keeps only target and method name.
        public void AddPersistentListener(Delegate call)
        {
            var pc = new PersistentCall();
            if (call.Target is Object o) { pc.target = o; pc.methodName = call.Method.Name; }
            else pc.call = call;
            m_PersistentCalls.Add(pc);
        }
        public void AddPersistentListener(Object target, string methodName) => m_PersistentCalls.Add(new PersistentCall { target = target, methodName = methodName });

        public void RemoveAllListeners() => Calls.Clear();
        protected void AddCall(Delegate call) { if (call != null) Calls.Add(call); }
        protected void RemoveCall(Delegate call) => Calls.Remove(call);

        protected void InvokeAll(object[] args)
        {
            foreach (var pc in m_PersistentCalls.ToArray())
            {
                if (pc.call != null) { Call(pc.call, args); continue; }
                if (pc.target == null) continue;
                MethodInfo m = null;
                for (var t = pc.target.GetType(); t != null && m == null; t = t.BaseType)
                    foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == pc.methodName && mi.GetParameters().Length <= args.Length) { m = mi; break; }
                if (m == null) continue;
                try { m.Invoke(pc.target, m.GetParameters().Length == 0 ? Array.Empty<object>() : args); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }
            foreach (var c in Calls.ToArray()) Call(c, args);
        }

        // listener exceptions reach the caller unwrapped, as in Unity
        static void Call(Delegate d, object[] args)
        {
            try { d.DynamicInvoke(args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }
}
