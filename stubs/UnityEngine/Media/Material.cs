// Stand-in of UnityEngine.Material: a shader reference and a named property store (no rendering).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        [System.NonSerialized] internal Object owner;
        public Shader shader { get; set; }

        Material() { shader = Shader.Find("Standard"); color = Color.white; }
        public Material(Shader shader) { this.shader = shader; color = Color.white; }
        public Material(Material source)
        {
            shader = source.shader;
            props = new Dictionary<string, object>(source.props);
            name = source.name;
        }

        /// <summary>
        /// Always uses _Color; Unity uses a shader's [MainColor] property when it declares one.
        /// </summary>
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }

        T Get<T>(string key, T def) => props.TryGetValue(key, out var v) && v is T t ? t : def;
        public void SetFloat(string name, float value) => props[name] = value;
        public float GetFloat(string name) => Get(name, 0f);
        public void SetColor(string name, Color value) => props[name] = (Vector4)value;
        public Color GetColor(string name) => Get(name, Vector4.zero);
        public void SetTextureOffset(string name, Vector2 value) => props[name + "_ST"] = new Vector4(GetTextureScale(name).x, GetTextureScale(name).y, value.x, value.y);
        public Vector2 GetTextureOffset(string name) { var st = Get(name + "_ST", new Vector4(1f, 1f, 0f, 0f)); return new Vector2(st.z, st.w); }
        public Vector2 GetTextureScale(string name) { var st = Get(name + "_ST", new Vector4(1f, 1f, 0f, 0f)); return new Vector2(st.x, st.y); }
    }
}
