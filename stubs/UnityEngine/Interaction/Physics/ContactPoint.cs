// Stand-in of UnityEngine.ContactPoint: one contact of a Collision.
namespace UnityEngine
{
    public struct ContactPoint
    {
        public Vector3 point { get; }
    }
}
