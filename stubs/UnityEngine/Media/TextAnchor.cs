// Stand-in of UnityEngine.TextAnchor.
namespace UnityEngine
{
    public enum TextAnchor { LowerCenter }
}
