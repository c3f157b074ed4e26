// Stand-in of UnityEngine.Collision: what OnCollisionEnter/Exit receive. The stand-in raises no
// collision messages itself; a host or test may build one to call a handler.
namespace UnityEngine
{
    public class Collision
    {
        internal Collision(Collider collider, ContactPoint[] contacts) { this.collider = collider; this.contacts = contacts; }
        public Collider collider { get; }
        public ContactPoint[] contacts { get; }
        public GameObject gameObject => collider?.gameObject;
        public Transform transform => collider?.transform;
    }
}
