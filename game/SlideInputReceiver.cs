using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Slide area (usually world-space UI): records the screen points of a press, its drag and its
/// release, and raises an event with itself at each of them.
/// </summary>
public class SlideInputReceiver : SlideInputDetector
{
    public Vector2 pointerDownPosition;
    public Vector2 pointerUpPosition;
    public Vector2 currentPointerPosition;
    /// <summary>
    /// The move of the latest drag event; it is kept after release.
    /// </summary>
    public Vector2 lastDragDistance;
    /// <summary>
    /// The sum of this press's drag moves.
    /// </summary>
    public Vector2 accumulatedDistance;

    public UnityEvent<SlideInputReceiver> onPointerDownInputReceivedCallBack = new UnityEvent<SlideInputReceiver>();
    public UnityEvent<SlideInputReceiver> onDragInputReceivedCallBack = new UnityEvent<SlideInputReceiver>();
    public UnityEvent<SlideInputReceiver> onPointerUpInputReceivedCallBack = new UnityEvent<SlideInputReceiver>();

    public override void OnPointerDown(PointerEventData eventData)
    {
        base.OnPointerDown(eventData);
        pointerDownPosition = currentPointerPosition = eventData.position;
        lastDragDistance = accumulatedDistance = Vector2.zero;
        onPointerDownInputReceivedCallBack.Invoke(this);
    }

    public override void OnDrag(PointerEventData eventData)
    {
        if (!isPointerDown)
        {
            return;
        }
        lastDragDistance = eventData.position - lastPointerPosition;
        accumulatedDistance += lastDragDistance;
        base.OnDrag(eventData);
        currentPointerPosition = eventData.position;
        onDragInputReceivedCallBack.Invoke(this);
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        if (!isPointerDown)
        {
            return;
        }
        base.OnPointerUp(eventData);
        pointerUpPosition = currentPointerPosition = eventData.position;
        onPointerUpInputReceivedCallBack.Invoke(this);
    }
}
