// Stand-in of UnityEngine.Sprite: a rectangle of a texture (a placeholder sprite has an empty rect).
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        Sprite() { }

        public Rect rect { get; private set; }
        public Texture2D texture { get; private set; }
        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) =>
            new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height) };
    }
}
