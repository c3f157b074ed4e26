/*
 * Sticks a falling sugar piece to any object on the Water layer it collides with by parenting it
 * there and freezing its physics.
 */
using UnityEngine;

public class DounutSugarParticle : MonoBehaviour
{
    private void OnCollisionEnter(Collision collision)
    {
        Transform transform = collision.transform;
        if (transform.gameObject.layer == LayerMask.NameToLayer("Water"))
        {
            base.transform.SetParent(transform);
            base.GetComponent<Rigidbody>().isKinematic = true;
        }
    }
}
