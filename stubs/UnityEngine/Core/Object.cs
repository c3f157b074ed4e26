// Stand-in of UnityEngine.Object: name, hide flags, destroyed == null, the live-object registry, Instantiate and Destroy.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Object> all = new List<Object>();
        [NonSerialized] internal bool destroyed;
        [NonSerialized] internal bool destroyPending;
        string _name = "";
        public HideFlags hideFlags;

        public Object() { Register(); }
        internal void Register() { all.Add(this); }

        public string name
        {
            get => this is Component c ? c.gameObject?.name : _name;
            set { if (this is Component c) c.gameObject.name = value; else _name = value; }
        }

        /// <summary>
        /// Hash codes from RuntimeHelpers.GetHashCode can repeat between live objects, while
        /// Unity's instance IDs are unique for each object.
        /// </summary>
        public int GetInstanceID() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        public override string ToString() => $"{name} ({GetType().FullName})";

        static bool IsNull(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object other) => other == null ? destroyed : other is Object o && this == o;
        public override int GetHashCode() => GetInstanceID();

        public static Object Instantiate(Object original) => Cloner.Clone(original, null, false, null, null);
        public static Object Instantiate(Object original, Transform parent) => Cloner.Clone(original, parent, false, null, null);
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) => Cloner.Clone(original, parent, instantiateInWorldSpace, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Cloner.Clone(original, null, true, position, rotation);
        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Instantiate((Object)original, parent, worldPositionStays);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Instantiate((Object)original, position, rotation);

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj) || obj.destroyPending) return;
            if (t <= 0) obj.destroyPending = true;
            EngineHost.pendingDestroy.Add((obj, Time.timeD + Math.Max(0, t)));
        }
        [Obsolete] public static void DestroyObject(Object obj) => Destroy(obj);
        public static void DestroyImmediate(Object obj) => DestroyImmediate(obj, false);
        /// <summary>
        /// allowDestroyingAssets is ignored in this stub, while Unity refuses to destroy an asset
        /// unless it is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { if (!IsNull(obj)) obj.DestroyNow(); }

        internal virtual void DestroyNow() { MarkDestroyed(); }
        internal void MarkDestroyed() { destroyed = true; all.Remove(this); }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            // The stub marks the root of whatever object it is given, while Unity applies
            // DontDestroyOnLoad only to root GameObjects or components on them.
            if (go) go.transform.root.gameObject.dontDestroy = true;
        }

        internal static IEnumerable<Component> LiveComponents(bool includeInactive) =>
            all.OfType<GameObject>().ToArray().Where(g => !g.destroyed && (includeInactive || g.activeInHierarchy)).SelectMany(g => g.components.ToArray());

        public static T FindObjectOfType<T>() => (T)(object)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
        public static T[] FindObjectsOfType<T>() => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
        public static Object[] FindObjectsOfType(Type type) => Find(type, false);

        internal static Object[] Find(Type type, bool includeInactive)
        {
            if (typeof(GameObject).IsAssignableFrom(type))
                return all.OfType<GameObject>().Where(g => includeInactive || g.activeInHierarchy).ToArray();
            if (type.IsInterface || typeof(Component).IsAssignableFrom(type))
            {
                var comps = LiveComponents(includeInactive).Where(c => !c.destroyed && type.IsInstanceOfType(c)).Cast<Object>();
                if (!type.IsInterface) return comps.ToArray();
                return comps.Concat(all.Where(o => !(o is Component) && type.IsInstanceOfType(o))).ToArray();
            }
            return all.Where(o => !o.destroyed && type.IsInstanceOfType(o)).ToArray();
        }
    }
}
