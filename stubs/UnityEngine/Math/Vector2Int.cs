// Stand-in of UnityEngine.Vector2Int: named only in signatures of the XLua bridges.
namespace UnityEngine
{
    public struct Vector2Int { }
}
