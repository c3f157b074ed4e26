/*
 * Turns mouse dragging over a target collider into stir progress. A press whose ray hits the
 * collider starts a drag and shows the stick; while the button is held, each frame the mouse moves
 * and the ray still hits, the stick jumps to the hit point and, once Stir has armed it, progress
 * grows. Releasing hides the stick, and reaching stirTime fires the callback once and ends
 * stirring.
 */
using UnityEngine;
using System;

public class BoilingPotStirer : MonoBehaviour
{
    [SerializeField]
    private Collider targetCollider;
    [SerializeField]
    private Collider stick;

    [SerializeField]
    private float stirTime;
    bool isMouseDown = false;
    public bool IsStiring { get; private set; }

    public float StirProgress
    {
        get
        {
            return currentStirTime / stirTime;
        }
    }

    private float currentStirTime;
    private Action onComplete;
    private Vector3 lastMouse;

    [XLua.BlackList]
    void Start ()
    {
        stick.enabled = false;
    }
    [XLua.BlackList]
    void Update ()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            
            if (FFU.DoRaycastFromMouse(targetCollider, out hit, 10.0f, 1 << targetCollider.gameObject.layer))
            {
                isMouseDown = true;
                lastMouse = Input.mousePosition;
                stick.enabled = true;
            }
        }
        else if(Input.GetMouseButton(0) && isMouseDown)
        {
            Vector3 mousePos = Input.mousePosition;
            RaycastHit hitInfo;
            if (FFU.DoRaycastFromMouse(targetCollider, out hitInfo, 10.0f, 1 << targetCollider.gameObject.layer))
            {
                if (mousePos != lastMouse)
                {
                    stick.transform.position = hitInfo.point;
                    lastMouse = mousePos;
                    if (IsStiring)
                    {
                        // Time accrues only on frames with mouse movement and is clamped at
                        // stirTime, so the ratio ends at exactly 1; with stirTime 3, about three
                        // seconds of moving drag completes it, and pauses add nothing.
                        currentStirTime = Mathf.Min(currentStirTime + Time.deltaTime, stirTime);
                        ProgressBar.Instance.SetSlider(currentStirTime / stirTime);
                        if (currentStirTime >= stirTime)
                        {
                            if(onComplete != null)
                            {
                                onComplete();
                            }
                            // Cleared after the callback, so later drags still move the stick but
                            // add no progress until Stir is called again.
                            IsStiring = false;
                            ProgressBar.Instance.Hide();
                        }
                    }
                }
            }
        }
        else if(Input.GetMouseButtonUp(0))
        {
            stick.enabled = false;
        }
    }

    [XLua.BlackList]
    public void Stir(Action onComplete, Transform trans)
    {
        this.onComplete = onComplete;
        IsStiring = true;
        currentStirTime = 0;
        ProgressBar.Instance.SetSlider(trans.position, 0);
    }
}
