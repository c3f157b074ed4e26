/*
 * Turns drag gestures around a reference point into rotation of the parent transform and a running
 * total of dragged angle, filtered by the allowed spin direction. Pointer down seeds the last
 * touch point, each drag measures the angle change since that point, and a short countdown that
 * counted drags refresh keeps isCurrentlySpinning true only while dragging continues.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class StirrerBaseController : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    // declare variables
    public SpinDirection spinDirection;


    public float accumulatedDragAngles;
    public Vector2 stirCenterReferencePoint = Vector2.zero;
    public Vector2 lastTouchPoint = Vector2.zero;


    public bool isCurrentlySpinning;
    /// <summary>
    /// Seconds of grace after the last counted drag before Update clears isCurrentlySpinning; each
    /// counted drag sets it back to 0.2.
    /// </summary>
    private float dragStopCountDown = 0.2f;



    private void Update()
    {
        if (dragStopCountDown > 0)
            dragStopCountDown -= Time.deltaTime;
        else
            isCurrentlySpinning = false;
    }

    // reset all necessary variables. usually called after concluding a cooking step
    public void Reset()
    {
        accumulatedDragAngles = 0;
        CalculateStirCenterReferencePoint();
        lastTouchPoint = Vector2.zero;
        isCurrentlySpinning = false;
    }

    /// <summary>
    /// Empty here so subclasses can set stirCenterReferencePoint; Reset calls it before clearing
    /// the touch point.
    /// </summary>
    public virtual void CalculateStirCenterReferencePoint()
    {
    }

    #region - Touch Callbacks -

    public void OnDrag(PointerEventData eventData)
    {
        // calculate the new angle and set this object to the new rotation
        Vector2 referenceToLastTouchPoint = lastTouchPoint - stirCenterReferencePoint;
        Vector2 referenceToCurrentTouchPoint = eventData.position - stirCenterReferencePoint;
        float lastTouchAngle = Mathf.Atan2(referenceToLastTouchPoint.y, referenceToLastTouchPoint.x) * Mathf.Rad2Deg;
        float currentTouchAngle = Mathf.Atan2(referenceToCurrentTouchPoint.y, referenceToCurrentTouchPoint.x) * Mathf.Rad2Deg;

        // Atan2 gives -180 to 180 degrees; shifting negatives maps both angles to 0 to 360, so -90
        // becomes 270.
        if (lastTouchAngle < 0)
            lastTouchAngle += 360;
        if (currentTouchAngle < 0)
            currentTouchAngle += 360;

        float angleDelta = currentTouchAngle - lastTouchAngle;

        // Handles crossing the 0/360 seam: last 10 and current 350 give -(10 + 10) = -20 instead
        // of 340.
        if (lastTouchAngle < 90 && currentTouchAngle > 270)
            angleDelta = -(lastTouchAngle + (360 - currentTouchAngle));
        else if (lastTouchAngle > 270 && currentTouchAngle < 90)
            angleDelta = currentTouchAngle + (360 - lastTouchAngle);


        if (spinDirection == SpinDirection.clockwise && angleDelta < 0 || (spinDirection == SpinDirection.counterClockwise && angleDelta > 0) || spinDirection == SpinDirection.both)
        {
            accumulatedDragAngles += angleDelta;

            // The negated screen angle becomes a Y rotation, so the parent turns to follow the
            // finger.
            transform.parent.localEulerAngles = new Vector3(0, -currentTouchAngle, 0);
            isCurrentlySpinning = true;
            dragStopCountDown = 0.2f;
        }

        lastTouchPoint = eventData.position;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        lastTouchPoint = eventData.position;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isCurrentlySpinning = false;
    }
    #endregion

    #region - Enums -
    public enum SpinDirection
    {
        clockwise,
        counterClockwise,
        both
    }
    #endregion
}
