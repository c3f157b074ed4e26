// Stand-in of UnityEngine.SphereCollider: a sphere of radius (scaled by the largest scale axis) around center.
using System;

namespace UnityEngine
{
    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;

        float WorldRadius { get { var s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }

        internal override void LocalBox(out Vector3 c, out Vector3 s) { c = center; s = Vector3.one * (2f * radius); }

        internal override bool Hit(Ray ray, out float t, out Vector3 normal)
        {
            var c = transform.TransformPoint(center);
            float r = WorldRadius, b = Vector3.Dot(ray.origin - c, ray.direction), q = (ray.origin - c).sqrMagnitude - r * r;
            t = -b - (float)Math.Sqrt(Math.Max(0f, b * b - q));
            normal = (ray.GetPoint(t) - c).normalized;
            return q > 0 && b * b - q >= 0 && t >= 0;
        }
    }
}
