/*
 * Moves a physics-driven object around a center point and bends its rendered child when something
 * hits it. When random simulation is on, each frame pushes it sideways toward or away from
 * centerLocation to keep it within a distance band, and applies torque toward target Euler angles
 * on the selected axes. A bend request converts the hit position into the object's own frame, sets
 * up the child BendObject, starts the bend and freezes the rigidbody. Half a second later
 * StopBendKuanfen asks the bender to remove the effects, and its callback restores the tilt and
 * turns physics back on.
 */
using UnityEngine;

public class KuanfenParentController : MonoBehaviour
{
    public Rigidbody rigidbody;
    public Transform kuanfenRenderer;
    public Transform centerLocation;
    public float distanceThreshold = 1.0f;
    public float forceMagnifier = 5.0f;
    public Vector3 targetRotation = Vector3.zero;
    public Vector3 targetRotationFlag = Vector3.zero;
    public BendObject childBenderScript = null;
    public bool useRandomForceSimulation = false;

    private Transform kuanfenBendPointMid;
    private Transform kuanfenBendPointStart;
    private Transform kuanfenBendPointEnd;

    private Vector3 tempVectorForDistanceFromCenter;
    
    private void Awake()
    {
        // Awake replaces any rigidbody set in the inspector. It needs a child named
        // KuanfenRenderer: Find returns null otherwise, and the next line then throws.
        rigidbody = GetComponent<Rigidbody>();
        kuanfenRenderer = transform.Find("KuanfenRenderer");
        kuanfenBendPointMid = kuanfenRenderer.Find("KuanfenMid");
        kuanfenBendPointStart = kuanfenRenderer.Find("KuanfenStart");
        kuanfenBendPointEnd = kuanfenRenderer.Find("KuanfenEnd");
        childBenderScript = kuanfenRenderer.GetComponent<BendObject>();

    }
    // Use this for initialization
    void Start () {
		
	}

    // Update is called once per frame
    void Update()
    {
        Vector3 tempVectorFromEulerAnglesToRotation;

        if (useRandomForceSimulation)
        {
            // The offset keeps its full 3D length for the band test, and only the applied force is
            // flattened to the horizontal plane. With threshold 1, a distance of 1.2 pulls the
            // object toward the center, 0.3 pushes it away, and 0.7 gets no force.
            tempVectorForDistanceFromCenter = centerLocation.position - transform.position;
            if (tempVectorForDistanceFromCenter.magnitude > distanceThreshold)
            {
                tempVectorForDistanceFromCenter.y = 0;
                tempVectorForDistanceFromCenter.Normalize();
                rigidbody.AddForce(tempVectorForDistanceFromCenter * forceMagnifier);
            }
            else if (tempVectorForDistanceFromCenter.magnitude < distanceThreshold * 0.5f)
            {
                tempVectorForDistanceFromCenter.y = 0;
                tempVectorForDistanceFromCenter.Normalize();
                rigidbody.AddForce(tempVectorForDistanceFromCenter * -forceMagnifier);
            }

            // Wrapped Euler difference per axis: target 10 and current 350 give +20 rather than
            // -340, so the torque turns the short way round.
            tempVectorFromEulerAnglesToRotation = new Vector3(
                Mathf.DeltaAngle(transform.eulerAngles.x, targetRotation.x),
                Mathf.DeltaAngle(transform.eulerAngles.y, targetRotation.y),
                Mathf.DeltaAngle(transform.eulerAngles.z, targetRotation.z));
            // A zero flag component turns off torque on that axis, so a flag of (0,1,0) turns the
            // object only about y.
            if (targetRotationFlag.x == 0)
            {
                tempVectorFromEulerAnglesToRotation.x = 0;
                
            }
            
            if (targetRotationFlag.y == 0)
            {
                tempVectorFromEulerAnglesToRotation.y = 0;
                
            }

            if (targetRotationFlag.z == 0)
            {
                tempVectorFromEulerAnglesToRotation.z = 0;
                
            }
            
            // The torque equals the angle error in degrees, so a 20-degree error pushes twice as
            // hard as a 10-degree one.
            rigidbody.AddTorque(tempVectorFromEulerAnglesToRotation);
        }
        




    }

    public void OnCollisionEnter(Collision collision)
    {
        Vector3 temp;
        // Pushes the object away from the other body's position with z dropped, so the force grows
        // with the distance between their centers.
        temp = transform.position - collision.transform.position;
        temp.z = 0;
        rigidbody.AddForce(temp * 10);

    }

    public void OnCollisionExit(Collision collision)
    {
        
    }

    public void BendKuanfenBasedOnCollisionPoint(Collision collision, Vector3 spherePosition)
    {
        Vector3 relativeOriPos = transform.position - spherePosition;
        Debug.Log("relativeVelocity = " + relativeOriPos.x + ", " + relativeOriPos.y + ", " + relativeOriPos.z);
        // The collision must have at least one contact.
        Vector3 hitPoint = collision.contacts[0].point;
        Debug.Log("hit point = " + hitPoint.x + ", " + hitPoint.y + ", " + hitPoint.z);
        // Gives the offset as a fraction of the box width: an x offset of 0.5 on a box 2 wide
        // gives 0.25.
        float temp = relativeOriPos.x / transform.GetComponent<BoxCollider>().size.x;
        Debug.Log("temp = " + temp);
        childBenderScript.bendAxisFlag = new Vector3(0, 1, 0);
        childBenderScript.bendReferencePoint.y = temp;
        childBenderScript.BendImmediately();
    }

    public void BendKuanfenBasedOnCollisionPoint(Collider collider, Vector3 spherePosition)
    {
        // Forces x to 90 before measuring, so the local offset below is taken against that tilted
        // pose.
        transform.eulerAngles = new Vector3(90, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);
        Vector3 colliderPos = spherePosition;
        Vector3 relativeOriPos = spherePosition - transform.position;

        Vector3 tempVec = Vector3.zero;

        // Undoes the rotations one axis at a time, y, then x, then z, each by the negated angle;
        // reordering them gives a different local offset.
        tempVec.x = relativeOriPos.x * Mathf.Cos(transform.rotation.eulerAngles.y * Mathf.Deg2Rad) - relativeOriPos.z * Mathf.Sin(transform.rotation.eulerAngles.y * Mathf.Deg2Rad);
        tempVec.y = relativeOriPos.y;
        tempVec.z = relativeOriPos.x * Mathf.Sin(transform.rotation.eulerAngles.y * Mathf.Deg2Rad) + relativeOriPos.z * Mathf.Cos(transform.rotation.eulerAngles.y * Mathf.Deg2Rad);


        relativeOriPos = tempVec;
        tempVec.x = relativeOriPos.x;
        tempVec.y = relativeOriPos.y * Mathf.Cos(transform.rotation.eulerAngles.x * Mathf.Deg2Rad) + relativeOriPos.z * Mathf.Sin(transform.rotation.eulerAngles.x * Mathf.Deg2Rad);
        tempVec.z = -relativeOriPos.y * Mathf.Sin(transform.rotation.eulerAngles.x * Mathf.Deg2Rad) + relativeOriPos.z * Mathf.Cos(transform.rotation.eulerAngles.x * Mathf.Deg2Rad);

        relativeOriPos = tempVec;
        tempVec.x = relativeOriPos.x * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.Deg2Rad) + relativeOriPos.y * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.Deg2Rad);
        tempVec.y = -relativeOriPos.x * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.Deg2Rad) + relativeOriPos.y * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.Deg2Rad);
        tempVec.z = relativeOriPos.z;

        relativeOriPos = tempVec;

        childBenderScript.bendAxisFlag = new Vector3(0f, 0f, 1f);
        // The sign of the local y offset sets the bend direction: a hit above bends with +1 and a
        // hit below with -1.
        if (relativeOriPos.y > 0)
        {
            childBenderScript.bendAxisFlag.z = 1;
        }
        else
        {
            childBenderScript.bendAxisFlag.z = -1;
        }

        
        // Gives the negated local x as a fraction of the mesh width: x 0.3 on a mesh 1.5 wide
        // gives -0.2.
        childBenderScript.bendReferencePoint = new Vector3(-relativeOriPos.x / childBenderScript.meshDimension.x, 0, 0);
        ((KuanfenBendController)childBenderScript).StartBendCoroutine();
        // Kinematic keeps the physics forces from moving the object while the bend plays.
        rigidbody.isKinematic = true;

        // Invoke finds the method by its name, so a renamed StopBendKuanfen would silently never
        // run.
        Invoke("StopBendKuanfen", 0.5f);


    }

    /// <summary>
    /// The BendObject must be a KuanfenBendController or the cast throws. Its RemoveBendEffects
    /// gets OnBendKuanfenStopped as the callback to run once the bend is undone.
    /// </summary>
    public void StopBendKuanfen()
    {
        StopBendKuanfenCallBack stopBendKuanfen = OnBendKuanfenStopped;
        ((KuanfenBendController)childBenderScript).RemoveBendEffects(OnBendKuanfenStopped);
    }
    public void OnBendKuanfenStopped()
    {
        // Puts x back to 0, undoing the 90 set when the bend started, and then gives the object
        // back to physics.
        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);
        rigidbody.isKinematic = false;
    }



}
