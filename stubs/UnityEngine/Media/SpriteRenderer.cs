// Stand-in of UnityEngine.SpriteRenderer: a Renderer with a sprite, tint colour and flips.
namespace UnityEngine
{
    public class SpriteRenderer : Renderer
    {
    }
}
