using UnityEngine;
/// <summary>
/// Stir fry stirrer.
/// </summary>
public class StirFryStirrer : MonoBehaviour
{
    /// <summary>
    /// The ingredient force multiplier.
    /// </summary>
    public float ingredientForceMultiplier;
    /// <summary>
    /// The parent.
    /// </summary>
    public Transform parent;

    /// <summary>
    /// Initializes a new instance of the <see cref="StirFryStirrer"/> class.
    /// </summary>
    public StirFryStirrer()
    {
        // Default only; a value serialized in the inspector replaces it when loaded.
        this.ingredientForceMultiplier = 10f;
    }

    // <summary>
   /// OnTriggerEnter method is called when the parent object violates a trigger
   /// </summary>
   /// <param name="collider">Collider.</param>
    public void OnTriggerEnter(Collider collider)
    {
        // Only direct children of parent (the ingredients) are pushed.
        if (collider.transform.parent == this.parent)
        {
            Vector3 v3 = collider.transform.position - base.transform.position;
            // Y is dropped so the push is horizontal. Normalizing makes its strength equal to the
            // multiplier at any distance. A zero offset stays zero and gives no push.
            v3.y = 0f;
            v3.Normalize();
            // The ingredient must carry a Rigidbody.
            collider.transform.GetComponent<Rigidbody>().AddForce(v3 * this.ingredientForceMultiplier );
        }
    }
}
