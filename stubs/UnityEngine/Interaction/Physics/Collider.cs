// Stand-in of UnityEngine.Collider: a shape in the object's local space that rays hit (Physics,
// Collider.Raycast). The base shape is a box; subclasses give theirs. Like Unity, a ray starting
// inside a shape does not hit it, nor does one meet a disabled collider or one on an inactive object.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        internal virtual void LocalBox(out Vector3 center, out Vector3 size) { center = Vector3.zero; size = Vector3.one; }

        public Bounds bounds
        {
            get
            {
                LocalBox(out var c, out var s);
                var b = new Bounds(transform.TransformPoint(c), Vector3.zero);
                for (int i = 0; i < 8; i++)
                    b.Encapsulate(transform.TransformPoint(c + Vector3.Scale(s, new Vector3((i & 1) - 0.5f, ((i >> 1) & 1) - 0.5f, ((i >> 2) & 1) - 0.5f))));
                return b;
            }
        }

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            if (!enabled || !gameObject.activeInHierarchy || !Hit(ray, out float t) || t > maxDistance) return false;
            hitInfo = new RaycastHit { point = ray.GetPoint(t), distance = t, collider = this };
            return true;
        }

        // distance along the (normalized) ray to where it enters the shape
        bool Hit(Ray ray, out float t)
        {
            LocalBox(out var c, out var s);
            var o = transform.InverseTransformPoint(ray.origin) - c;
            var d = transform.InverseTransformVector(ray.direction);
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            t = 0;
            for (int i = 0; i < 3; i++)
            {
                float h = Math.Abs(s[i]) * 0.5f;
                if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < -h || o[i] > h) return false; continue; }
                float t1 = (-h - o[i]) / d[i], t2 = (h - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            if (near > far || near < 0) return false;
            t = near;
            return true;
        }
    }
}
