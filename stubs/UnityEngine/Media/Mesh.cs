// Stand-in of UnityEngine.Mesh: vertex data kept in arrays; getters hand out copies, as Unity does.
namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        Vector3[] _vertices = new Vector3[0], _normals = new Vector3[0];
        Vector2[] _uv = new Vector2[0];
        int[] _triangles = new int[0];
        [System.NonSerialized] internal Object owner;

        public Mesh() { }

        static T[] Copy<T>(T[] a) => a == null ? new T[0] : (T[])a.Clone();
        public Vector3[] vertices { get => Copy(_vertices); set => _vertices = Copy(value); }
        public Vector3[] normals { get => Copy(_normals); set => _normals = Copy(value); }
        public Vector2[] uv { get => Copy(_uv); set => _uv = Copy(value); }
        /// <summary>
        /// No index is checked against the vertex count here, where Unity rejects triangles that
        /// point past the vertices with an error.
        /// </summary>
        public int[] triangles { get => Copy(_triangles); set { _triangles = Copy(value); RecalculateBounds(); } }
        public Bounds bounds { get; set; }

        public void RecalculateBounds()
        {
            if (_vertices.Length == 0) { bounds = default; return; }
            var b = new Bounds(_vertices[0], Vector3.zero);
            foreach (var v in _vertices) b.Encapsulate(v);
            bounds = b;
        }

        internal Mesh Copy()
        {
            var m = new Mesh { _vertices = Copy(_vertices), _normals = Copy(_normals), _uv = Copy(_uv), _triangles = Copy(_triangles), bounds = bounds };
            m.name = name + " Instance";
            return m;
        }
    }
}
