// Stand-in of UnityEngine.BoxCollider: a box of size around center (local space). Added at run time to an object
// with a MeshFilter mesh, it fits the mesh's bounds, as Unity does.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal void FitMesh()
        {
            var m = GetComponent<MeshFilter>()?.sharedMesh;
            if (m != null) { center = m.bounds.center; size = m.bounds.size; }
        }

        internal override void LocalBox(out Vector3 c, out Vector3 s) { c = center; s = size; }
    }
}
