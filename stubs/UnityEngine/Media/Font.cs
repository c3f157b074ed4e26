// Stand-in of UnityEngine.Font: a named font without glyphs.
namespace UnityEngine
{
    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
    }
}
