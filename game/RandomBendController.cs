/*
 * Drives a BendObject through a repeating bend animation. Each frame a curve sampled over
 * bendDuration picks an angle for every axis between that axis's min and max, and the result is
 * pushed to the BendObject and applied at once. Start can first jitter the ranges and duration and
 * switch on one axis if none is enabled, then it launches the looping coroutine.
 * RestartRandomBending and StopRandomBending keep the stored enumerator so that a restart stops
 * the earlier loop. The loop reads the ranges and use flags every frame, so changes to them show
 * on the next frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(BendObject))]
public class RandomBendController : MonoBehaviour
{
    public BendObject bendObjectScript;
    public bool randomize;
    public float xBendMinDegree = -20;
    public float xBendMaxDegree = 20;
    public float yBendMinDegree = -20;
    public float yBendMaxDegree = 20;
    public float zBendMinDegree = -20;
    public float zBendMaxDegree = 20;

    public bool useXBend;
    public bool useYBend = true;
    public bool useZBend = true;

    public AnimationCurve bendCurve = new AnimationCurve();

    public float bendDuration = 1;

    public Vector3 targetDegree;

    IEnumerator restartRandomBendingIEnumerator;

    protected void Awake()
    {
        bendObjectScript = transform.GetComponent<BendObject>();
    }

    // Use this for initialization
    protected void Start()
    {
        if (randomize)
        {
            // This runs synchronously up to its first yield, so the ranges and duration are set
            // before the bending loop below starts. Only the axis-picking retries carry over into
            // later frames.
            StartCoroutine(GenerateRandomValues(5, false, true, true, 3, 10));
        }

        RestartRandomBending();
    }


    // Update is called once per frame
    protected void Update()
    {

    }



    public IEnumerator GenerateRandomValues(float degreeThreashold, bool useX, bool useY, bool useZ, float durationMin, float durationMax)
    {
        // Each bound moves to a random value within ±degreeThreashold of its current value, and
        // min and max move independently. With the value 5 passed from Start and a min of -20, the
        // new min falls between -25 and -15.
        xBendMinDegree = Random.Range(xBendMinDegree - degreeThreashold, xBendMinDegree + degreeThreashold);
        xBendMaxDegree = Random.Range(xBendMaxDegree - degreeThreashold, xBendMaxDegree + degreeThreashold);
        yBendMinDegree = Random.Range(yBendMinDegree - degreeThreashold, yBendMinDegree + degreeThreashold);
        yBendMaxDegree = Random.Range(yBendMaxDegree - degreeThreashold, yBendMaxDegree + degreeThreashold);
        zBendMinDegree = Random.Range(zBendMinDegree - degreeThreashold, zBendMinDegree + degreeThreashold);
        zBendMaxDegree = Random.Range(zBendMaxDegree - degreeThreashold, zBendMaxDegree + degreeThreashold);
        bendDuration = Random.Range(durationMin, durationMax);

        // This runs only when no axis is enabled. The int Random.Range(1, 4) gives 1, 2 or 3. A
        // pick whose axis is not allowed waits a frame and draws again, and the first allowed pick
        // switches on that one axis.
        if (!useXBend && !useYBend && !useZBend)
        {
            while (true)
            {
                var randomIndex = Random.Range(1, 4);
                if (randomIndex == 1 && useX)
                {
                    useXBend = true;
                }
                else if (randomIndex == 2 && useY)
                {
                    useYBend = true;
                }
                else if (randomIndex == 3 && useZ)
                {
                    useZBend = true;
                }
                else
                {
                    yield return null;
                    continue;
                }

                break;
            }
        }
    }

    public void RestartRandomBending()
    {
        // Stopping the stored loop first keeps it from running alongside the new one.
        StopRandomBending();
        restartRandomBendingIEnumerator = RestartRandomBendingCoroutine();
        StartCoroutine(restartRandomBendingIEnumerator);
    }

    public void StopRandomBending()
    {
        if (restartRandomBendingIEnumerator != null)
            StopCoroutine(restartRandomBendingIEnumerator);
    }


    IEnumerator RestartRandomBendingCoroutine()
    {
        if (bendObjectScript == null)
            yield break;
        while (!bendObjectScript.isReady)
        {
            yield return null;
        }
        targetDegree = Vector3.zero;
        var timer = 0f;

        while (true)
        {
            bendObjectScript.SetBendingAxis(useXBend, useYBend, useZBend);
            // The curve is sampled at normalized time, and its output maps linearly onto the
            // range. With min -20, max 20 and a curve value of 0.25, the angle is 0.25 * 40 - 20 =
            // -10.
            targetDegree.x = bendCurve.Evaluate(timer / bendDuration) * (xBendMaxDegree - xBendMinDegree) + xBendMinDegree;
            targetDegree.y = bendCurve.Evaluate(timer / bendDuration) * (yBendMaxDegree - yBendMinDegree) + yBendMinDegree;
            targetDegree.z = bendCurve.Evaluate(timer / bendDuration) * (zBendMaxDegree - zBendMinDegree) + zBendMinDegree;

            bendObjectScript.rotationVector = targetDegree;
            bendObjectScript.BendImmediately();
            timer += Time.deltaTime;
            // Subtracting instead of zeroing keeps the overshoot. With duration 1 and timer 1.02,
            // the next cycle starts at 0.02.
            if (timer >= bendDuration)
            {
                timer -= bendDuration;
            }
            yield return null;
        }
    }
}
