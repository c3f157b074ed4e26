// Stand-in of UnityEngine.AnimatorStateInfo: a snapshot of an Animator layer's current state (states last 1 s).
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal int m_Name, m_Path;
        internal float m_NormalizedTime;

        public float normalizedTime => m_NormalizedTime;

        public bool IsName(string name) { int h = Animator.StringToHash(name); return h == m_Name || h == m_Path; }
    }
}
