/*
 * Scatters copies of generateTarget over this object's mesh collider, handling one angular slice
 * per frame. The coroutine splits targetTotalAxisRotation into timeSliceCount slices. For each
 * slice it casts objectCountPerTimeSlice rays inward toward the object's position from random
 * directions inside that slice. At each hit it places a clone that faces the object, parented
 * under a container created in Awake. StartGeneratingObjects clears earlier clones and restarts
 * the run, while Pause and Resume set a flag the coroutine checks between slices.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(MeshCollider))]
public class RandomObjectOnMeshGenerator : MonoBehaviour
{
    public enum GenerationDirection
    {
        XYPlaneAroundXAxis,
        XYPlaneAroundYAxis,
        XZPlaneAroundZAxis
    }

    public Transform generateTarget;
    public GenerationDirection generationDirection = GenerationDirection.XYPlaneAroundXAxis;
    [Range(-360, 360)]
    public float startingPlaneMinTheta = 0.0f;
    [Range(-360, 360)]
    public float startingPlaneMaxTheta = 180.0f;
    [Range(0, 360)]
    public float startingAxisTheta = 0.0f;
    [Range(0, 360)]
    public float targetTotalAxisRotation = 360.0f;
    [Range(0, 36)]
    public int timeSliceCount = 10;
    [Range(0, 100)]
    public int objectCountPerTimeSlice = 30;
    public bool positiveDirection = true;

    public bool autoStart = true;

    protected Transform randomObjectParent;
    protected MeshCollider meshCollider;
    protected IEnumerator generatorCoroutine;

    Vector3 randomDirection = Vector3.zero;
    Vector3 rotatedRandomDirection = Vector3.zero;

    bool generationLock;

    void Awake()
    {
        // Clones go under this container so a restart can clear them without touching other
        // children. It sits at the object's origin with unit local scale.
        randomObjectParent = new GameObject().transform;
        // To avoid conflict between multiple RandomMeshGenerator.
        randomObjectParent.name = "RandomObjectsParent" + Random.Range(1, 100);
        randomObjectParent.transform.parent = transform;
        randomObjectParent.transform.localScale = Vector3.one;
        randomObjectParent.transform.localPosition = Vector3.zero;
        meshCollider = GetComponent<MeshCollider>();
    }

    // Use this for initialization
    void Start()
    {
        if (autoStart)
        {
            StartGeneratingObjects();
        }
    }

    public void StartGeneratingObjects()
    {
        if (generatorCoroutine != null)
            StopCoroutine(generatorCoroutine);

        while (randomObjectParent.childCount > 0)
        {
            var randomObject = randomObjectParent.GetChild(0);
            // Destroy takes effect only at the end of the frame, so detaching first is what lets
            // childCount drop and this loop end.
            randomObject.parent = null;
            Destroy(randomObject.gameObject);
        }
        generationLock = false;
        generatorCoroutine = GenerateObjectsCoroutine();

        StartCoroutine(generatorCoroutine);
    }

    public void PauseGeneratingObjects()
    {
        generationLock = true;
    }

    public void ResumeGeneratingObjects()
    {
        generationLock = false;
    }

    public IEnumerator GenerateObjectsCoroutine()
    {
        var axisTheta = startingAxisTheta;
        // With the defaults, 360 / 10 gives 36-degree slices. A negative direction sweeps the same
        // slice sizes the other way from startingAxisTheta.
        var thetaSliceSize = targetTotalAxisRotation / timeSliceCount;
        if (!positiveDirection)
            thetaSliceSize *= -1;

        for (var i = 0; i < timeSliceCount; ++i)
        {
            // The lock is checked only between slices, and each slice runs all of its casts within
            // a single frame.
            while (generationLock)
            {
                yield return null;
            }
            for (var j = 0; j < objectCountPerTimeSlice; ++j)
            {
                var raycastHit = GetPointOnMesh(axisTheta, axisTheta + thetaSliceSize, startingPlaneMinTheta, startingPlaneMaxTheta);
                // A miss is skipped, not retried, so a slice can produce fewer than
                // objectCountPerTimeSlice clones.
                if (raycastHit.collider == null)
                    continue;

                var obj = Instantiate(generateTarget.gameObject);
                // The number counts attempts, not hits, so names may have gaps. Slice 2, attempt 5
                // with 30 per slice gives clone65.
                obj.name = "clone" + (i * objectCountPerTimeSlice + j);

                obj.transform.position = raycastHit.point;
                obj.transform.parent = randomObjectParent;
                obj.transform.LookAt(transform);

            }
            axisTheta += thetaSliceSize;
            yield return null;
        }

        // Clearing the field lets a later StartGeneratingObjects skip stopping a coroutine that
        // has already finished.
        generatorCoroutine = null;
    }


    RaycastHit GetPointOnMesh(float AxisThetaMin, float AxisThetaMax, float startingPlaneThetaMin, float startingPlaneThetaMax)
    {
        // The axis angle is drawn from within the current slice, and the in-plane angle from the
        // starting-plane range.
        var axisTheta = Random.Range(AxisThetaMin, AxisThetaMax);
        var theta = Random.Range(startingPlaneThetaMin, startingPlaneThetaMax);

        randomDirection = Vector3.zero;
        rotatedRandomDirection = Vector3.zero;

        // Each branch builds a unit vector in the starting plane and rotates it about one axis by
        // axisTheta with the standard rotation formulas. Terms that use the zero component vanish.
        // For XYPlaneAroundXAxis, theta 90 gives (0, 1, 0), and axisTheta 90 turns it to (0, 0,
        // 1).
        if (generationDirection == GenerationDirection.XYPlaneAroundXAxis)
        {
            randomDirection.x = Mathf.Cos(theta * Mathf.Deg2Rad);
            randomDirection.y = Mathf.Sin(theta * Mathf.Deg2Rad);
            rotatedRandomDirection.x = randomDirection.x;
            rotatedRandomDirection.y = randomDirection.y * Mathf.Cos(axisTheta * Mathf.Deg2Rad) - randomDirection.z * Mathf.Sin(axisTheta * Mathf.Deg2Rad);
            rotatedRandomDirection.z = randomDirection.y * Mathf.Sin(axisTheta * Mathf.Deg2Rad) + randomDirection.z * Mathf.Cos(axisTheta * Mathf.Deg2Rad);
        }
        else if (generationDirection == GenerationDirection.XYPlaneAroundYAxis)
        {
            randomDirection.x = Mathf.Cos(theta * Mathf.Deg2Rad);
            randomDirection.y = Mathf.Sin(theta * Mathf.Deg2Rad);
            rotatedRandomDirection.x = randomDirection.z * Mathf.Sin(axisTheta * Mathf.Deg2Rad) + randomDirection.x * Mathf.Cos(axisTheta * Mathf.Deg2Rad);
            rotatedRandomDirection.y = randomDirection.y;
            rotatedRandomDirection.z = randomDirection.z * Mathf.Cos(axisTheta * Mathf.Deg2Rad) - randomDirection.x * Mathf.Sin(axisTheta * Mathf.Deg2Rad);
        }
        else if (generationDirection == GenerationDirection.XZPlaneAroundZAxis)
        {
            randomDirection.x = Mathf.Cos(theta * Mathf.Deg2Rad);
            randomDirection.z = Mathf.Sin(theta * Mathf.Deg2Rad);
            rotatedRandomDirection.x = randomDirection.x * Mathf.Cos(axisTheta * Mathf.Deg2Rad) - randomDirection.y * Mathf.Sin(axisTheta * Mathf.Deg2Rad);
            rotatedRandomDirection.y = randomDirection.x * Mathf.Sin(axisTheta * Mathf.Deg2Rad) + randomDirection.y * Mathf.Cos(axisTheta * Mathf.Deg2Rad);
            rotatedRandomDirection.z = randomDirection.z;
        }

        var castDistance = 10.0f;
        // The ray starts castDistance out along the direction and points back through
        // transform.position, reaching as far again beyond it. Directions are in world axes, so
        // the object's rotation does not turn the pattern. Only this collider is tested.
        var ray = new Ray(transform.position + rotatedRandomDirection * castDistance, -rotatedRandomDirection);
        RaycastHit hit;
        meshCollider.Raycast(ray, out hit, castDistance * 2);

        // The caller treats a hit with a null collider as a miss.
        return hit;
    }
}
