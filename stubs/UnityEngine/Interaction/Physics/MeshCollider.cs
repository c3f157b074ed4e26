// Stand-in of UnityEngine.MeshCollider: rays test the box of its mesh's bounds (the object's MeshFilter
// mesh when none is set; a unit box without a mesh or with an empty one).
namespace UnityEngine
{
    public class MeshCollider : Collider
    {
        public Mesh sharedMesh;

        internal override void LocalBox(out Vector3 c, out Vector3 s)
        {
            var m = sharedMesh ?? GetComponent<MeshFilter>()?.sharedMesh;
            if (m == null || m.bounds.size == Vector3.zero) base.LocalBox(out c, out s);
            else { c = m.bounds.center; s = m.bounds.size; }
        }
    }
}
