// Stand-in of UnityEngine.AnimatorStateInfo: a snapshot of an Animator layer's current state (states last 1 s).
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal int m_Name, m_Path;
        internal float m_NormalizedTime, m_Speed;

        public int shortNameHash => m_Name;
        public int fullPathHash => m_Path;
        public int nameHash => m_Path;
        public int tagHash => 0;
        public float normalizedTime => m_NormalizedTime;
        public float length => 1f;
        public float speed => m_Speed;
        public float speedMultiplier => 1f;
        public bool loop => false;

        public bool IsName(string name) { int h = Animator.StringToHash(name); return h == m_Name || h == m_Path; }
        public bool IsTag(string tag) => Animator.StringToHash(tag) == tagHash;
    }
}
