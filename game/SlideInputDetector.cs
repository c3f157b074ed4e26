using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Tracks a press on its object and the pointer's screen position while it is dragged.
/// </summary>
public class SlideInputDetector : BaseInputDetector
{
    public bool isPointerDown;

    protected Vector2 lastPointerPosition;

    public override void OnPointerDown(PointerEventData eventData)
    {
        isPointerDown = true;
        lastPointerPosition = eventData.position;
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        isPointerDown = false;
    }

    public override void OnDrag(PointerEventData eventData)
    {
        lastPointerPosition = eventData.position;
    }
}
