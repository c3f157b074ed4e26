// Stand-in of UnityEngine.Texture2D: a sized texture without pixels.
namespace UnityEngine
{
    public class Texture2D : Texture
    {
        Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }
}
