// Stand-in of UnityEngine.Collision: what OnCollisionEnter/Exit receive. The stand-in raises no
// collision messages itself; a host or test may build one to call a handler.
namespace UnityEngine
{
    public class Collision
    {
        public Collider collider { get; }
        public ContactPoint[] contacts { get; }
        public Transform transform => collider?.transform;
    }
}
