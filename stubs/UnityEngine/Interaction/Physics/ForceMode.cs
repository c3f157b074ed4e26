// Stand-in of UnityEngine.ForceMode.
namespace UnityEngine
{
    public enum ForceMode { Force = 0, Impulse = 1, Acceleration = 5 }
}
