// Stand-in of UnityEngine.MeshFilter: sharedMesh, and `mesh` as this filter's own copy made on first use.
namespace UnityEngine
{
    public sealed class MeshFilter : Component
    {
        Mesh _mesh;

        public Mesh sharedMesh { get => _mesh; set => _mesh = value; }
        public Mesh mesh
        {
            get
            {
                if (_mesh == null) _mesh = new Mesh { owner = this };
                else if (_mesh.owner != this) { _mesh = _mesh.Copy(); _mesh.owner = this; }
                return _mesh;
            }
            set { _mesh = value; }
        }
    }
}
