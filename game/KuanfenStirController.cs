/*
 * Moves three child markers in repeated random sweeps: marker2 orbits marker1 and marker3 orbits
 * marker2, both about the world up axis. Start launches a looping coroutine, and
 * StartRandomSimulation stops any earlier one first, so each component runs only one loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KuanfenStirController : MonoBehaviour {

    public Transform marker1;
    public Transform marker2;
    public Transform marker3;

    public float markerRotateLowerBound;
    public float markerRotateUpperBound;

    private IEnumerator randomSimulationIEnumerator = null;
    
    private void Awake()
    {
        marker1 = transform.Find("Marker1");
        marker2 = transform.Find("Marker2");
        marker3 = transform.Find("Marker3");
    }
    // Use this for initialization
    void Start ()
    {
        StartRandomSimulation();
	}

    // Update is called once per frame
    void Update()
    {
	}

    public void StartRandomSimulation()
    {
        if (randomSimulationIEnumerator != null)
        {
            StopCoroutine(randomSimulationIEnumerator);
        }

        randomSimulationIEnumerator = StartRandomSimulationCoroutine();
        StartCoroutine(randomSimulationIEnumerator);
    }

    private IEnumerator StartRandomSimulationCoroutine()
    {
        float durationForOneDirection = 0, digDuration = 1, targetAngleZ = 0, targetAngleY = 0;
        int randomNumber;
        while(true)
        {
            randomNumber = Random.Range(1, 4);

            durationForOneDirection = 0;
            // Both angles are in degrees per second over a sweep of about one second, and y uses a
            // fifth of a separate roll. With bounds 30 to 60, marker2 might turn about 45 degrees
            // while marker3 turns about 10.
            targetAngleZ = Random.Range(markerRotateLowerBound, markerRotateUpperBound);
            targetAngleY = Random.Range(markerRotateLowerBound, markerRotateUpperBound) / 5;
            durationForOneDirection = 0;
            while (durationForOneDirection < digDuration)
            {
                Debug.Log("marker2 and 3 angles are: "+ targetAngleZ + ", " + targetAngleY);
                // marker2 moves first, so marker3 orbits marker2's updated position.
                marker2.RotateAround(marker1.position, Vector3.up, Time.deltaTime * targetAngleZ);
                marker3.RotateAround(marker2.position, Vector3.up, Time.deltaTime * targetAngleY);
                yield return null;
                // Time is added after the yield, so each sweep lasts about digDuration seconds.
                durationForOneDirection += Time.deltaTime;
            }
            yield return null;
        }
        
    }

}
