// Stand-in of UnityEngine.Color32: named only in signatures of the XLua bridges.
namespace UnityEngine
{
    public struct Color32 { }
}
