// Stand-in of UnityEngine.GameObject: components, activation (Awake/OnEnable/OnDisable at once), tags, layers, Find.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool dontDestroy, asset = EngineHost.buildingAsset > 0;
        internal bool _active = true;
        internal string _tag = "Untagged";
        /// <summary>
        /// Any int is accepted here, whereas Unity allows only layers 0 to 31 and reports an error
        /// for others.
        /// </summary>
        public int layer;

        public GameObject() : this("GameObject") { }
        public GameObject(string name) : this(name, Type.EmptyTypes) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Attach(new Transform());
            foreach (var t in components) AddComponent(t);
        }
        internal GameObject(string name, bool bare) { this.name = name; }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;

        public string tag
        {
            get => _tag;
            set { if (!EngineHost.tags.Contains(value)) throw new UnityException("Tag: " + value + " is not defined."); _tag = value; }
        }
        public bool CompareTag(string tag) => _tag == tag;

        public bool activeSelf => _active;
        public bool activeInHierarchy => _active && !destroyed && !asset && (transform.parent is not Transform p || p.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (_active == value || destroyed) return;
            bool before = activeInHierarchy;
            _active = value;
            if (before != activeInHierarchy) ActivationChanged(!before);
        }

        internal void ActivationChanged(bool nowActive)
        {
            if (nowActive) { foreach (var g in Tree()) if (g.activeInHierarchy) foreach (var c in g.components.ToArray()) (c as Behaviour)?.Wake(); }
            else foreach (var g in Tree()) foreach (var c in g.components.ToArray()) (c as Behaviour)?.Sleep(true);
        }

        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (var ch in transform.children.ToArray())
                foreach (var g in ch.gameObject.Tree()) yield return g;
        }

        internal void Attach(Component c) { c.gameObject = this; components.Add(c); }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(rc.m_Type0) == null) AddComponent(rc.m_Type0);
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(Transform) || transform is RectTransform) return transform;
                var rt = (RectTransform)Activator.CreateInstance(type, true);
                rt.gameObject = this;
                rt.TakeOver(transform);
                components[0] = rt;
                return rt;
            }
            var comp = (Component)Activator.CreateInstance(type, true);
            Attach(comp);
            (comp as BoxCollider)?.FitMesh();
            if (activeInHierarchy) (comp as Behaviour)?.Wake();
            return comp;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T[] GetComponents<T>() => GetComponents(typeof(T)).Cast<T>().ToArray();
        public Component[] GetComponents(Type type) => components.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        public Component GetComponentInChildren(Type type, bool includeInactive) => GetComponentsInChildren(type, includeInactive).FirstOrDefault();
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) =>
            Tree().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.GetComponents(type)).ToArray();

        public T GetComponentInParent<T>() => GetComponentInParent<T>(false);
        public T GetComponentInParent<T>(bool includeInactive) => (T)(object)GetComponentInParent(typeof(T), includeInactive);
        public Component GetComponentInParent(Type type, bool includeInactive) => GetComponentsInParent(type, includeInactive).FirstOrDefault();
        public Component[] GetComponentsInParent(Type type, bool includeInactive = false)
        {
            var list = new List<Component>();
            for (var t = transform; t != null; t = t.parent)
                if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.GetComponents(type));
            return list.ToArray();
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool found = false;
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour mb && !c.destroyed) found |= Messages.Send(mb, methodName, value);
            if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError($"SendMessage {methodName} has no receiver!");
        }
        public static GameObject Find(string name)
        {
            if (name.Contains('/'))
            {
                var parts = name.TrimStart('/');
                int i = parts.IndexOf('/');
                foreach (var r in Roots()) if (r.activeInHierarchy && r.name == parts.Substring(0, i) && r.transform.Find(parts.Substring(i + 1)) is Transform t && t.gameObject.activeInHierarchy) return t.gameObject;
                return null;
            }
            return all.OfType<GameObject>().FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        }
        internal static IEnumerable<GameObject> Roots() => all.OfType<GameObject>().Where(g => !g.asset && g.transform.parent == null).ToArray();

        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (activeInHierarchy) foreach (var g in Tree()) foreach (var c in g.components.ToArray()) (c as Behaviour)?.Sleep(false);
            foreach (var g in Tree().ToArray())
            {
                foreach (var c in g.components.ToArray()) c.DestroyComponent();
                g.MarkDestroyed();
            }
            transform.DetachFromParent();
        }
    }
}
