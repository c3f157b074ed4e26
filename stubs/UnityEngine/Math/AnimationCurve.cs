// Stand-in of UnityEngine.AnimationCurve: keys evaluated with cubic Hermite segments, clamped outside the key range.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Serializable]
    public class AnimationCurve
    {
        List<Keyframe> m_Keys = new List<Keyframe>();

        public AnimationCurve() { }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        public Keyframe[] keys { get => m_Keys.ToArray(); set { m_Keys = new List<Keyframe>(value ?? new Keyframe[0]); m_Keys.Sort((a, b) => a.time.CompareTo(b.time)); } }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            // Equal start and end times give two keys at the same time here, while Unity returns a
            // curve with a single key at valueStart.
            float t = timeStart == timeEnd ? 0f : (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, t), new Keyframe(timeEnd, valueEnd, t, 0f));
        }

        // Adds a key with smooth tangents (slope between its neighbours); -1 if a key is at that time already.
        public int AddKey(float time, float value)
        {
            if (m_Keys.Exists(k => k.time == time)) return -1;
            int i = AddKey(new Keyframe(time, value));
            for (int j = Math.Max(0, i - 1); j <= Math.Min(m_Keys.Count - 1, i + 1); j++) SmoothTangents(j);
            return i;
        }
        public int AddKey(Keyframe key)
        {
            if (m_Keys.Exists(k => k.time == key.time)) return -1;
            int i = m_Keys.FindIndex(k => k.time > key.time);
            if (i < 0) i = m_Keys.Count;
            m_Keys.Insert(i, key);
            return i;
        }

        void SmoothTangents(int i)
        {
            Keyframe k = m_Keys[i];
            Keyframe p = m_Keys[Math.Max(0, i - 1)], n = m_Keys[Math.Min(m_Keys.Count - 1, i + 1)];
            float t = n.time == p.time ? 0f : (n.value - p.value) / (n.time - p.time);
            k.inTangent = k.outTangent = t;
            m_Keys[i] = k;
        }

        /// <summary>
        /// This stub has no preWrapMode or postWrapMode, so outside the key range Evaluate always
        /// holds the first or last value, as Unity's default clamping does.
        /// </summary>
        public float Evaluate(float time)
        {
            int n = m_Keys.Count;
            if (n == 0) return 0f;
            if (time <= m_Keys[0].time) return m_Keys[0].value;
            if (time >= m_Keys[n - 1].time) return m_Keys[n - 1].value;
            int i = 1;
            while (m_Keys[i].time < time) i++;
            Keyframe a = m_Keys[i - 1], b = m_Keys[i];
            float dt = b.time - a.time;
            if (dt <= 0f) return b.value;
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent)) return a.value;
            float s = (time - a.time) / dt, s2 = s * s, s3 = s2 * s;
            return (2f * s3 - 3f * s2 + 1f) * a.value + (s3 - 2f * s2 + s) * dt * a.outTangent
                + (-2f * s3 + 3f * s2) * b.value + (s3 - s2) * dt * b.inTangent;
        }
    }
}
