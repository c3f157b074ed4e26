// Stand-in engine internals: Instantiate's deep copy (serialized fields copied, references inside the copy re-pointed).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Assembly engine = typeof(Object).Assembly;

        internal static Object Clone(Object original, Transform parent, bool worldSpace, Vector3? pos, Quaternion? rot)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            if (!(original is GameObject) && !(original is Component))
            {
                ScriptableObject.quiet = true;
                Object copy;
                try { copy = (Object)Create(original.GetType()); }
                finally { ScriptableObject.quiet = false; }
                map[original] = copy;
                CopyFields(original, copy, map);
                copy.name = original.name + "(Clone)";
                if (copy is ScriptableObject) Messages.Call(copy, "OnEnable");
                return copy;
            }
            var src = original as GameObject ?? ((Component)original).gameObject;
            var root = Build(src, map);
            foreach (var kv in map.ToArray()) if (kv.Key is Component c) CopyFields(c, (Object)kv.Value, map);
            root.name = src.name + "(Clone)";
            var t = root.transform;
            if (parent != null) { t._parent = parent; parent.children.Add(t); }
            if (pos.HasValue) { t.rotation = rot.Value; t.position = pos.Value; }
            else if (parent == null || worldSpace) { t.rotation = src.transform.rotation; t.position = src.transform.position; }
            if (root.activeInHierarchy) root.ActivationChanged(true);
            return (Object)map[original];
        }

        static GameObject Build(GameObject src, Dictionary<object, object> map)
        {
            var g = new GameObject(src.name, true) { layer = src.layer, _tag = src._tag, _active = src._active, hideFlags = src.hideFlags };
            map[src] = g;
            foreach (var c in src.components)
                if (!c.destroyed) { var cc = (Component)Create(c.GetType()); g.Attach(cc); map[c] = cc; }
            foreach (var ch in src.transform.children)
            {
                var ct = Build(ch.gameObject, map).transform;
                ct._parent = g.transform;
                g.transform.children.Add(ct);
            }
            return g;
        }

        static object Create(Type t)
        {
            if (t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null)
                return Activator.CreateInstance(t, true);
            var o = RuntimeHelpers.GetUninitializedObject(t);
            if (o is Object u) u.Register();
            if (o is Behaviour b) EngineHost.behaviours.Add(b);
            return o;
        }

        static void CopyFields(object src, object dst, Dictionary<object, object> map, bool all = false)
        {
            for (var t = src.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(Fields))
                    if (!f.IsDefined(typeof(NonSerializedAttribute)) && (all || t.Assembly == engine || Serialized(f)))
                        f.SetValue(dst, Copy(f.GetValue(src), map));
        }

        internal static bool Serialized(FieldInfo f) =>
            !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || f.IsDefined(typeof(SerializeField))) && SerializableType(f.FieldType, true);

        static bool SerializableType(Type t, bool allowCollection)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.Assembly == engine) return true;
            if (allowCollection && t.IsArray && t.GetArrayRank() == 1) return SerializableType(t.GetElementType(), false);
            if (allowCollection && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return SerializableType(t.GetGenericArguments()[0], false);
            return PlainSerializable(t);
        }

        static bool PlainSerializable(Type t) => t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !t.IsInterface && !typeof(Delegate).IsAssignableFrom(t)
            && !(t.Namespace ?? "").StartsWith("System") && !t.IsArray && !t.IsGenericTypeDefinition;

        static object Copy(object v, Dictionary<object, object> map)
        {
            // A null stays null in the copy; Unity's serializer instead fills a null field of a
            // serializable class type with a new instance.
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out var r) ? r : o;
            var t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || v is decimal || v is Delegate) return v;
            if (t.IsValueType)
            {
                if (t.Assembly == engine || !PlainSerializable(t)) return v;
                CopyFields(v, v, map, true);
                return v;
            }
            if (map.TryGetValue(v, out var done)) return done;
            if (v is Array a)
            {
                if (a.Rank != 1) return a.Clone();
                var na = Array.CreateInstance(t.GetElementType(), a.Length);
                map[v] = na;
                for (int i = 0; i < a.Length; i++) na.SetValue(Copy(a.GetValue(i), map), i);
                return na;
            }
            // Dictionaries reached through a plain serializable object are copied here, though
            // Unity does not serialize dictionaries.
            if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(List<>) || t.GetGenericTypeDefinition() == typeof(Dictionary<,>)))
            {
                var n = Activator.CreateInstance(t);
                map[v] = n;
                if (v is IDictionary d) foreach (DictionaryEntry e in d) ((IDictionary)n)[Copy(e.Key, map)] = Copy(e.Value, map);
                else foreach (var e in (IList)v) ((IList)n).Add(Copy(e, map));
                return n;
            }
            if (t.Assembly == engine || PlainSerializable(t))
            {
                var n = Create(t);
                // Recording the copy before its fields keeps two fields that share one object
                // sharing one copy and ends cycles; Unity copies such an object once per field
                // unless the field is marked SerializeReference.
                map[v] = n;
                // Every field of a plain serializable object is copied, private ones without
                // SerializeField included, where Unity copies only the fields it serializes and
                // leaves the rest to the constructor.
                CopyFields(v, n, map, true);
                return n;
            }
            return v;
        }
    }
}
