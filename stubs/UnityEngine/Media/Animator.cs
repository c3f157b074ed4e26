// Stand-in of UnityEngine.Animator: parameters by name hash and one current state per layer, without clips.
// Play/CrossFade switch the state at once; a state's normalizedTime is the Time.time since it started * speed
// (every state lasts 1 s). Behaviours listed on the controller get OnStateExit/OnStateEnter at each switch and
// OnStateUpdate each frame.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        RuntimeAnimatorController _controller;
        float _speed = 1f;
        [System.NonSerialized] Dictionary<int, object> _params;
        [System.NonSerialized] Dictionary<int, (int name, int path, float t0, float start)> _states;

        Dictionary<int, object> Params => _params ??= new Dictionary<int, object>();
        Dictionary<int, (int name, int path, float t0, float start)> States => _states ??= new Dictionary<int, (int, int, float, float)>();

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get => _controller;
            set { _controller = value; _params = null; _states = null; }
        }

        public float speed
        {
            get => _speed;
            set
            {
                foreach (int layer in new List<int>(States.Keys)) { var s = States[layer]; States[layer] = (s.name, s.path, Normalized(s), Time.time); }
                _speed = value;
            }
        }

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
        public void SetTrigger(int id) => Params[id] = true;
        public void ResetTrigger(string name) => ResetTrigger(StringToHash(name));
        public void ResetTrigger(int id) => Params[id] = false;
        public void SetBool(string name, bool value) => Params[StringToHash(name)] = value;
        public void SetBool(int id, bool value) => Params[id] = value;
        public bool GetBool(string name) => Get<bool>(StringToHash(name));
        public void SetFloat(string name, float value) => Params[StringToHash(name)] = value;
        public void SetFloat(int id, float value) => Params[id] = value;
        public void SetInteger(string name, int value) => Params[StringToHash(name)] = value;
        public void SetInteger(int id, int value) => Params[id] = value;

        float Normalized((int name, int path, float t0, float start) s) => s.t0 + (Time.time - s.start) * _speed;

        (int name, int path, float t0, float start) Current(int layer)
        {
            if (layer < 0) layer = 0;
            if (!States.TryGetValue(layer, out var s))
            {
                string d = _controller != null ? _controller.defaultState ?? "" : "";
                States[layer] = s = (StringToHash(d), StringToHash("Base Layer." + d), 0f, Time.time);
            }
            return s;
        }

        AnimatorStateInfo Info((int name, int path, float t0, float start) s) =>
            new AnimatorStateInfo { m_Name = s.name, m_Path = s.path, m_NormalizedTime = Normalized(s) };

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => Info(Current(layerIndex));

        void Switch(string stateName, int hash, int layer, float time)
        {
            if (layer < 0) layer = 0;
            var old = Current(layer);
            int name = stateName != null ? StringToHash(stateName) : hash, path = stateName != null ? StringToHash("Base Layer." + stateName) : hash;
            if (float.IsNegativeInfinity(time))
            {
                if (old.name == hash || old.path == hash) return;
                time = 0f;
            }
            var behaviours = _controller != null ? _controller.behaviours.ToArray() : new StateMachineBehaviour[0];
            foreach (var b in behaviours) if (b != null) b.OnStateExit(this, Info(old), layer);
            States[layer] = (name, path, time, Time.time);
            foreach (var b in behaviours) if (b != null) b.OnStateEnter(this, Info(States[layer]), layer);
        }

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) => Switch(stateName, StringToHash(stateName), layer, normalizedTime);
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) => Switch(null, stateNameHash, layer, normalizedTime);
        public void PlayInFixedTime(string stateName, int layer = -1, float fixedTime = float.NegativeInfinity) => Switch(stateName, StringToHash(stateName), layer, fixedTime);
        public void PlayInFixedTime(int stateNameHash, int layer = -1, float fixedTime = float.NegativeInfinity) => Switch(null, stateNameHash, layer, fixedTime);
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity) => Switch(stateName, StringToHash(stateName), layer, normalizedTimeOffset);
        public void CrossFade(int stateHashName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity) => Switch(null, stateHashName, layer, normalizedTimeOffset);
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f) => Switch(stateName, StringToHash(stateName), layer, fixedTimeOffset);
        public void CrossFadeInFixedTime(int stateHashName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f) => Switch(null, stateHashName, layer, fixedTimeOffset);

        void Update()
        {
            if (_controller == null || _controller.behaviours.Count == 0) return;
            foreach (var layer in new List<int>(States.Keys))
                foreach (var b in _controller.behaviours.ToArray()) if (b != null) b.OnStateUpdate(this, Info(States[layer]), layer);
        }
    }
}
