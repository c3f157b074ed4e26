// Stand-in of UnityEngine.RigidbodyInterpolation.
namespace UnityEngine
{
    public enum RigidbodyInterpolation { Interpolate }
}
