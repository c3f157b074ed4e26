// Stand-in engine internals: message methods found by name on the most-derived declaring class (private included).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();

        // arity -1: a method taking no or one argument (SendMessage)
        internal static MethodInfo Find(Type type, string name, int arity = 0)
        {
            if (cache.TryGetValue((type, name, arity), out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
            {
                foreach (var m in t.GetMethods(Flags))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    int n = m.GetParameters().Length;
                    if (arity >= 0 ? n == arity : n <= 1) { found = m; break; }
                }
                if (found != null) break;
            }
            return cache[(type, name, arity)] = found;
        }

        internal static bool Call(Object b, string name)
        {
            var m = Find(b.GetType(), name);
            if (m == null) return false;
            // Any message that returns IEnumerator is started as a coroutine here, Update
            // included; Unity allows this only for some messages, such as Start, and reports an
            // error for an Update coroutine.
            if (Run(m, b, Array.Empty<object>()) is IEnumerator e && b is MonoBehaviour mb) mb.StartCoroutine(e);
            return true;
        }

        internal static object Run(MethodInfo m, object target, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            return null;
        }

        internal static void Report(Exception e)
        {
            EngineHost.Errors.Add(e);
            Debug.LogException(e);
        }

        internal static bool Send(MonoBehaviour mb, string name, object value)
        {
            var m = Find(mb.GetType(), name, -1);
            if (m == null) return false;
            var r = Run(m, mb, m.GetParameters().Length == 0 ? Array.Empty<object>() : new[] { value });
            if (r is IEnumerator e) mb.StartCoroutine(e);
            return true;
        }

        internal static object Invoke(MonoBehaviour mb, string name, object value)
        {
            var m = Find(mb.GetType(), name, -1);
            if (m == null) { Debug.LogError($"Trying to Invoke method: {mb.GetType().Name}.{name} couldn't be called."); return null; }
            return Run(m, mb, m.GetParameters().Length == 0 ? Array.Empty<object>() : new[] { value });
        }
    }
}
