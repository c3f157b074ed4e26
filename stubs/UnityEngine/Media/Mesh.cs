// Stand-in of UnityEngine.Mesh: vertex data kept in arrays; getters hand out copies, as Unity does.
namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        Vector3[] _vertices = new Vector3[0], _normals = new Vector3[0];
        Vector2[] _uv = new Vector2[0], _uv2 = new Vector2[0];
        Color[] _colors = new Color[0];
        int[] _triangles = new int[0];
        [System.NonSerialized] internal Object owner;

        public Mesh() { }

        static T[] Copy<T>(T[] a) => a == null ? new T[0] : (T[])a.Clone();
        public Vector3[] vertices { get => Copy(_vertices); set => _vertices = Copy(value); }
        public Vector3[] normals { get => Copy(_normals); set => _normals = Copy(value); }
        public Vector2[] uv { get => Copy(_uv); set => _uv = Copy(value); }
        public Vector2[] uv2 { get => Copy(_uv2); set => _uv2 = Copy(value); }
        public Color[] colors { get => Copy(_colors); set => _colors = Copy(value); }
        public int[] triangles { get => Copy(_triangles); set { _triangles = Copy(value); RecalculateBounds(); } }
        public int vertexCount => _vertices.Length;
        public Bounds bounds { get; set; }

        public void Clear() { _vertices = new Vector3[0]; _normals = new Vector3[0]; _uv = new Vector2[0]; _uv2 = new Vector2[0]; _colors = new Color[0]; _triangles = new int[0]; bounds = default; }
        public void MarkDynamic() { }

        public void RecalculateBounds()
        {
            if (_vertices.Length == 0) { bounds = default; return; }
            var b = new Bounds(_vertices[0], Vector3.zero);
            foreach (var v in _vertices) b.Encapsulate(v);
            bounds = b;
        }

        public void RecalculateNormals()
        {
            var n = new Vector3[_vertices.Length];
            for (int i = 0; i + 2 < _triangles.Length; i += 3)
            {
                int a = _triangles[i], b = _triangles[i + 1], c = _triangles[i + 2];
                Vector3 f = Vector3.Cross(_vertices[b] - _vertices[a], _vertices[c] - _vertices[a]);
                n[a] += f; n[b] += f; n[c] += f;
            }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            _normals = n;
        }

        internal Mesh Copy()
        {
            var m = new Mesh { _vertices = Copy(_vertices), _normals = Copy(_normals), _uv = Copy(_uv), _uv2 = Copy(_uv2), _colors = Copy(_colors), _triangles = Copy(_triangles), bounds = bounds };
            m.name = name + " Instance";
            return m;
        }
    }
}
