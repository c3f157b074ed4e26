// Stand-in of UnityEngine.Rendering.SortingGroup: sorting of a group of renderers (appears only in signatures).
namespace UnityEngine.Rendering
{
    public sealed class SortingGroup : Behaviour
    {
    }
}
