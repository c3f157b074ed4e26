// Stand-in of UnityEngine.Renderer: enabled flag, shared materials and per-renderer material instances made on first use, world bounds.
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] _materials = new Material[1];

        public bool enabled { get; set; } = true;

        public Material sharedMaterial
        {
            get => _materials.Length > 0 ? _materials[0] : null;
            set { if (_materials.Length == 0) _materials = new Material[1]; _materials[0] = value; }
        }

        public Material material
        {
            get { if (_materials.Length == 0) _materials = new Material[1]; return Instance(0); }
            set => sharedMaterial = value;
        }

        Material Instance(int i)
        {
            Material m = _materials[i];
            if (m == null) m = new Material(Shader.Find("Standard")) { name = "Default-Material" };
            else if (m.owner == this) return m;
            m = new Material(m) { name = m.name + " (Instance)" };
            m.owner = this;
            return _materials[i] = m;
        }

        protected virtual Mesh BoundsMesh => GetComponent<MeshFilter>()?.sharedMesh;

        public Bounds bounds
        {
            get
            {
                Mesh mesh = BoundsMesh;
                Bounds local = mesh != null ? mesh.bounds : new Bounds(Vector3.zero, Vector3.one);
                Transform t = transform;
                Vector3 c = local.center, e = local.extents;
                var b = new Bounds(t.TransformPoint(c), Vector3.zero);
                for (int i = 0; i < 8; i++)
                    b.Encapsulate(t.TransformPoint(c + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
                return b;
            }
        }
    }
}
