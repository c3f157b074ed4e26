// Stand-in of UnityEngine.Animator: parameters by name hash and one current state per layer, without clips.
// Play/CrossFade switch the state at once; a state's normalizedTime runs by Time.deltaTime * speed (times the
// state's speed parameter, if the controller names one) each frame the animator is enabled (every state lasts 1 s).
// Each frame the controller's clip events whose time the state passed are sent to the animator's object, and its
// first transition whose conditions hold is taken, consuming a trigger it tests (a bool stays set). Behaviours listed
// on the controller get OnStateExit/OnStateEnter at each switch and OnStateUpdate each frame.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        RuntimeAnimatorController _controller;
        float _speed = 1f;
        [System.NonSerialized] Dictionary<int, object> _params;
        [System.NonSerialized] Dictionary<int, (int name, int path, float t)> _states;
        [System.NonSerialized] HashSet<int> _triggers;

        Dictionary<int, object> Params => _params ??= new Dictionary<int, object>();
        Dictionary<int, (int name, int path, float t)> States => _states ??= new Dictionary<int, (int, int, float)>();

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get => _controller;
            set { _controller = value; _params = null; _states = null; _triggers = null; }
        }

        public float speed { get => _speed; set => _speed = value; }

        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(name ?? ""))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return (int)~crc;
        }

        T Get<T>(int id) => Params.TryGetValue(id, out var v) && v is T t ? t : default;
        public void SetTrigger(string name) => SetTrigger(StringToHash(name));
        public void SetTrigger(int id) { Params[id] = true; (_triggers ??= new HashSet<int>()).Add(id); }
        public void ResetTrigger(string name) => ResetTrigger(StringToHash(name));
        public void ResetTrigger(int id) => Params[id] = false;
        /// <summary>
        /// Setting a parameter the controller never declared creates it here, where Unity warns
        /// that the parameter does not exist and changes nothing.
        /// </summary>
        public void SetBool(string name, bool value) => Params[StringToHash(name)] = value;
        public void SetBool(int id, bool value) => Params[id] = value;
        public bool GetBool(string name) => Get<bool>(StringToHash(name));
        public void SetFloat(string name, float value) => Params[StringToHash(name)] = value;
        public void SetFloat(int id, float value) => Params[id] = value;
        public void SetInteger(string name, int value) => Params[StringToHash(name)] = value;
        public void SetInteger(int id, int value) => Params[id] = value;

        (int name, int path, float t) Current(int layer)
        {
            if (layer < 0) layer = 0;
            if (!States.TryGetValue(layer, out var s))
            {
                string d = _controller != null ? _controller.defaultState ?? "" : "";
                States[layer] = s = (StringToHash(d), StringToHash("Base Layer." + d), 0f);
            }
            return s;
        }

        AnimatorStateInfo Info((int name, int path, float t) s) =>
            new AnimatorStateInfo { m_Name = s.name, m_Path = s.path, m_NormalizedTime = s.t };

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => Info(Current(layerIndex));

        void Switch(string stateName, int hash, int layer, float time)
        {
            // A layer of -1, which Unity reads as the first layer holding the named state, always
            // means layer 0 here; any name or hash is taken as a state, where Unity warns and
            // keeps the current state if none matches.
            if (layer < 0) layer = 0;
            var old = Current(layer);
            int name = stateName != null ? StringToHash(stateName) : hash, path = stateName != null ? StringToHash("Base Layer." + stateName) : hash;
            if (float.IsNegativeInfinity(time))
            {
                if (old.name == hash || old.path == hash) return;
                time = 0f;
            }
            var behaviours = _controller != null ? _controller.behaviours.ToArray() : new StateMachineBehaviour[0];
            // Each listed behaviour hears of every switch, whatever state it sits on; Unity calls
            // only the behaviours placed on the state concerned.
            foreach (var b in behaviours) if (b != null) b.OnStateExit(this, Info(old), layer);
            States[layer] = (name, path, time);
            foreach (var b in behaviours) if (b != null) b.OnStateEnter(this, Info(States[layer]), layer);
        }

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) => Switch(stateName, StringToHash(stateName), layer, normalizedTime);
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) => Switch(null, stateNameHash, layer, normalizedTime);
        public void PlayInFixedTime(string stateName, int layer = -1, float fixedTime = float.NegativeInfinity) => Switch(stateName, StringToHash(stateName), layer, fixedTime);
        public void PlayInFixedTime(int stateNameHash, int layer = -1, float fixedTime = float.NegativeInfinity) => Switch(null, stateNameHash, layer, fixedTime);
        /// <summary>
        /// The transition duration is ignored: the state changes at once with no blend, where Unity
        /// fades between the two states over that time.
        /// </summary>
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity) => Switch(stateName, StringToHash(stateName), layer, normalizedTimeOffset);
        public void CrossFade(int stateHashName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity) => Switch(null, stateHashName, layer, normalizedTimeOffset);
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f) => Switch(stateName, StringToHash(stateName), layer, fixedTimeOffset);
        public void CrossFadeInFixedTime(int stateHashName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f) => Switch(null, stateHashName, layer, fixedTimeOffset);

        void Update()
        {
            Current(0);
            foreach (var layer in new List<int>(States.Keys))
            {
                var s = States[layer];
                var info = Info(s);
                float from = s.t, k = _speed;
                if (_controller != null)
                    foreach (var p in _controller.speedParameters) if (info.IsName(p.state)) k *= Get<float>(StringToHash(p.parameter));
                States[layer] = s = (s.name, s.path, s.t + Time.deltaTime * k);
                if (_controller == null) continue;
                info = Info(s);
                foreach (var e in _controller.events.ToArray())
                    if (info.IsName(e.state) && from <= e.time && e.time < s.t) gameObject.SendMessage(e.function);
                foreach (var tr in _controller.transitions)
                    if ((tr.from == "" || info.IsName(tr.from)) && (tr.trigger == "" || Get<bool>(StringToHash(tr.trigger))) && s.t >= tr.exitTime)
                    {
                        if (_triggers != null && _triggers.Remove(StringToHash(tr.trigger))) ResetTrigger(tr.trigger);
                        Switch(tr.to, 0, layer, 0f);
                        break;
                    }
                foreach (var b in _controller.behaviours.ToArray()) if (b != null) b.OnStateUpdate(this, Info(States[layer]), layer);
            }
        }
    }
}
