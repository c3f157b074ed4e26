/*
 * Rotates an oven door 90 degrees about a hinge point, either at once or animated by coroutines at
 * 9 degrees per frame; the C key starts the animated open and O the close. The hinge axis comes
 * from pointNext, which Start sets, so the rotating methods need Start to have run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BakeBoxDoor : MonoBehaviour
{
    public Transform point;
    private Vector3 pointNext;

    private void Start()
    {
        // One unit along world X from the pivot, which makes the axis point.position - pointNext
        // point in the negative X direction.
        pointNext = new Vector3(point.position.x + 1, point.position.y, point.position.z);
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.C))
        {
            OpenDoor();
        }

        if (Input.GetKeyDown(KeyCode.O))
        {
            CloseDoor();
        }
    }

    public void OpenDoorImmediate()
    {
        transform.RotateAround(point.position, point.position - pointNext, 90);
    }

    public void OpenDoor()
    {
        this.StartCoroutine(open());
    }

    public void CloseDoor()
    {
        this.StartCoroutine(close());
    }

    private IEnumerator open()
    {
        int rotateSpeed = 9;
        int hasRotate = 0;
        bool needRotate = true;

        while (needRotate)
        {
            var curRote = hasRotate + rotateSpeed;

            // Clamps the last step so the total stops at exactly 90. After ten steps of 9 the sum
            // is 90, the next pass sees 99 > 90, sets the step to 0 and ends the loop.
            if (curRote > 90)
            {
                rotateSpeed = 90 - hasRotate;
                needRotate = false;
            }

            hasRotate = hasRotate + rotateSpeed;

            transform.RotateAround(point.position, point.position - pointNext, rotateSpeed);

            yield return null;
        }

        yield return null;
    }

    private IEnumerator close()
    {
        int rotateSpeed = -9;
        int hasRotate = 0;
        bool needRotate = true;

        while (needRotate)
        {
            var curRote = hasRotate + rotateSpeed;

            // Mirror of the open clamp: at -90, the sum -99 sets the step to -|90 + (-90)| = 0.
            if (curRote < -90)
            {
                rotateSpeed = -Mathf.Abs(90 + hasRotate);
                needRotate = false;
            }

            hasRotate = hasRotate + rotateSpeed;

            transform.RotateAround(point.position, point.position - pointNext, rotateSpeed);

            yield return null;
        }

        yield return null;
    }
}
