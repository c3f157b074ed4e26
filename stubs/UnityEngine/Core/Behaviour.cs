// Stand-in of UnityEngine.Behaviour: enabled state and the Awake/OnEnable/OnDisable bookkeeping of the stand-in's lifecycle.
using System;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool _enabled = true;
        [NonSerialized] internal bool awoken, onEnabled, started;

        public Behaviour() { EngineHost.behaviours.Add(this); }

        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (destroyed || gameObject == null || !awoken) return;
                if (value) Wake(); else Sleep(false);
            }
        }
        public bool isActiveAndEnabled => _enabled && gameObject != null && gameObject.activeInHierarchy;

        internal void Wake()
        {
            if (destroyed) return;
            if (!awoken)
            {
                awoken = true;
                Messages.Call(this, "Awake");
                if (destroyed) return;
            }
            if (_enabled && !onEnabled && gameObject.activeInHierarchy)
            {
                onEnabled = true;
                Messages.Call(this, "OnEnable");
            }
        }

        internal void Sleep(bool deactivating)
        {
            if (onEnabled)
            {
                onEnabled = false;
                Messages.Call(this, "OnDisable");
            }
            if (deactivating && this is MonoBehaviour mb) mb.StopAllCoroutines();
        }
    }
}
