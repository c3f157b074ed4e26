// Stand-in of UnityEngine.Touch: one finger (the game only counts them).
namespace UnityEngine
{
    public struct Touch { }
}
