// Stand-in of UnityEngine.Component: the owner object and the GetComponent family, handed on to the GameObject.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        [NonSerialized] GameObject _go;
        public GameObject gameObject { get => _go; internal set => _go = value; }
        public Transform transform => _go?.transform;
        public string tag { get => _go.tag; set => _go.tag = value; }
        public bool CompareTag(string tag) => _go.CompareTag(tag);

        public T GetComponent<T>() => _go.GetComponent<T>();
        public T[] GetComponents<T>() => _go.GetComponents<T>();
        public T GetComponentInChildren<T>() => _go.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => _go.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>() => _go.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => _go.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => _go.GetComponentInParent<T>();

        public void SendMessage(string methodName, object value, SendMessageOptions options) => _go.SendMessage(methodName, value, options);

        internal override void DestroyNow()
        {
            if (destroyed) return;
            // Destroying the Transform here destroys its whole GameObject, whereas Unity refuses
            // to destroy a Transform component and logs an error.
            if (this is Transform) { _go.DestroyNow(); return; }
            (this as Behaviour)?.Sleep(false);
            DestroyComponent();
            _go.components.Remove(this);
        }

        internal virtual void DestroyComponent()
        {
            if (destroyed) return;
            if (this is MonoBehaviour mb)
            {
                mb.StopAllCoroutines();
                EngineHost.invokes.RemoveAll(i => i.owner == mb);
                if (mb.awoken) Messages.Call(mb, "OnDestroy");
            }
            MarkDestroyed();
        }
    }
}
