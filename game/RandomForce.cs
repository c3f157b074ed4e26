using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class RandomForce : MonoBehaviour
{
    //force multiplier value
    public Vector3 forceMultiplier = Vector3.zero;

    //minimum force
    public Vector3 forceMinBound = Vector3.zero;

    //maximum force
    public Vector3 forceMaxBound = Vector3.zero;

    //private rigidbody
    Rigidbody rigidBody;

    //target force
    Vector3 targetForce = Vector3.zero;

    void Awake()
    {
        rigidBody = transform.GetComponent<Rigidbody>();
    }

    // Use this for initialization
    void Start()
    {
        RandomForceSimulation();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ApplyRandomForce()
    {
        targetForce = Vector3.zero;
        // Each axis is drawn from its own bounds and then scaled, e.g. bounds -1..1 with
        // multiplier 10 gives a force between -10 and 10.
        targetForce.x = Random.Range(forceMinBound.x, forceMaxBound.x) * forceMultiplier.x;
        targetForce.y = Random.Range(forceMinBound.y, forceMaxBound.y) * forceMultiplier.y;
        targetForce.z = Random.Range(forceMinBound.z, forceMaxBound.z) * forceMultiplier.z;
        rigidBody.AddForce(targetForce);
    }

    //Invoke the applyRandomForce method repeatedly
    public void RandomForceSimulation()
    {
        // Calls ApplyRandomForce by name after 1 second and then every second, so renaming that
        // method would silently stop the forces.
        InvokeRepeating("ApplyRandomForce", 1, 1);
    }
}
