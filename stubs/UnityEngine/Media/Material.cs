// Stand-in of UnityEngine.Material: a shader reference and a named property store (no rendering).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        [System.NonSerialized] internal Object owner;
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;

        Material() { shader = Shader.Find("Standard"); color = Color.white; }
        public Material(Shader shader) { this.shader = shader; color = Color.white; }
        public Material(Material source)
        {
            shader = source.shader;
            renderQueue = source.renderQueue;
            props = new Dictionary<string, object>(source.props);
            name = source.name;
        }

        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }
        public Vector2 mainTextureScale { get => GetTextureScale("_MainTex"); set => SetTextureScale("_MainTex", value); }

        T Get<T>(string key, T def) => props.TryGetValue(key, out var v) && v is T t ? t : def;
        public bool HasProperty(string name) => props.ContainsKey(name) || props.ContainsKey(name + "_ST");
        public void SetFloat(string name, float value) => props[name] = value;
        public float GetFloat(string name) => Get(name, 0f);
        public void SetInt(string name, int value) => props[name] = (float)value;
        public int GetInt(string name) => (int)Get(name, 0f);
        public void SetColor(string name, Color value) => props[name] = (Vector4)value;
        public Color GetColor(string name) => Get(name, Vector4.zero);
        public void SetVector(string name, Vector4 value) => props[name] = value;
        public Vector4 GetVector(string name) => Get(name, Vector4.zero);
        public void SetTexture(string name, Texture value) => props[name] = value;
        public Texture GetTexture(string name) => Get<Texture>(name, null);
        public void SetTextureOffset(string name, Vector2 value) => props[name + "_ST"] = new Vector4(GetTextureScale(name).x, GetTextureScale(name).y, value.x, value.y);
        public Vector2 GetTextureOffset(string name) { var st = Get(name + "_ST", new Vector4(1f, 1f, 0f, 0f)); return new Vector2(st.z, st.w); }
        public void SetTextureScale(string name, Vector2 value) => props[name + "_ST"] = new Vector4(value.x, value.y, GetTextureOffset(name).x, GetTextureOffset(name).y);
        public Vector2 GetTextureScale(string name) { var st = Get(name + "_ST", new Vector4(1f, 1f, 0f, 0f)); return new Vector2(st.x, st.y); }
        public void CopyPropertiesFromMaterial(Material mat) { foreach (var kv in mat.props) props[kv.Key] = kv.Value; }
    }
}
