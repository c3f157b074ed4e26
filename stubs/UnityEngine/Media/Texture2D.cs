// Stand-in of UnityEngine.Texture2D: a texture without pixels.
namespace UnityEngine
{
    public class Texture2D : Object
    {
        Texture2D() { }
    }
}
