// Stand-in of UnityEngine.Sprite: a placeholder sprite with an empty rect.
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        Sprite() { }

        public Rect rect { get; }
    }
}
