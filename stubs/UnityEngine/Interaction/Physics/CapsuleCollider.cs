// Stand-in of UnityEngine.CapsuleCollider: rays test the capsule's box (radius across, height along direction).
using System;

namespace UnityEngine
{
    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f, height = 2f;
        public int direction = 1;

        internal override void LocalBox(out Vector3 c, out Vector3 s)
        {
            c = center;
            s = Vector3.one * (2f * radius);
            s[direction] = Math.Max(height, 2f * radius);
        }
    }
}
