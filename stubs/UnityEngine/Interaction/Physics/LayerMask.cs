// Stand-in of UnityEngine.LayerMask: a bit mask of layers; layer names come from a fixed table
// (Unity's built-in layers plus the game's own "食物层" on user layer 8).
namespace UnityEngine
{
    public struct LayerMask
    {
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null, "食物层" };
        int m_Mask;

        public static implicit operator int(LayerMask mask) => mask.m_Mask;
        public static implicit operator LayerMask(int intVal) => new LayerMask { m_Mask = intVal };

        public static int NameToLayer(string layerName) => System.Array.IndexOf(names, layerName);
    }
}
