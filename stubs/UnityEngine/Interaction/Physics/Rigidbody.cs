// Stand-in of UnityEngine.Rigidbody: its settings and velocities; the stand-in runs no simulation,
// so forces only change the stored velocities.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool isKinematic;
        public float mass = 1f;
        public Vector3 velocity, angularVelocity;
        public RigidbodyInterpolation interpolation;

        public void AddForce(Vector3 force) => AddForce(force, ForceMode.Force);
        /// <summary>
        /// Unity applies the change at the next physics step; this stub adds it to velocity at
        /// once.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode) { if (!isKinematic) velocity += Change(force, mode); }
        public void AddTorque(Vector3 torque) => AddTorque(torque, ForceMode.Force);
        public void AddTorque(Vector3 torque, ForceMode mode) { if (!isKinematic) angularVelocity += Change(torque, mode); }

        Vector3 Change(Vector3 f, ForceMode mode) => mode switch
        {
            ForceMode.Force => f * (Time.fixedDeltaTime / mass),
            ForceMode.Impulse => f / mass,
            ForceMode.Acceleration => f * Time.fixedDeltaTime,
            _ => f
        };
    }
}
