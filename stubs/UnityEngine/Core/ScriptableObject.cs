// Stand-in of UnityEngine.ScriptableObject: a data object; OnEnable runs on creation (CreateInstance or new).
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        [ThreadStatic] internal static bool quiet;

        /// <summary>
        /// No Awake is sent, unlike Unity's CreateInstance, which calls Awake before OnEnable.
        /// </summary>
        public ScriptableObject() { if (!quiet) Messages.Call(this, "OnEnable"); }

        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(Type type) => (ScriptableObject)Activator.CreateInstance(type, true);

        internal override void DestroyNow()
        {
            if (destroyed) return;
            Messages.Call(this, "OnDisable");
            Messages.Call(this, "OnDestroy");
            MarkDestroyed();
        }
    }
}
