using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Turns a press on its object and the pointer's circling around the object's screen centre into
/// spin angles (degrees, counter-clockwise positive), reported each pressed frame the pointer turned
/// and on the first frame it rests (a 0), so a still hold reports no spin.
/// </summary>
public class SpinInputReceiver : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private bool isPointerDown;
    private Camera eventCamera;
    private float lastPointerAngle;
    private float accumulatedSpinAngle;
    private float previousSpinAngle;

    protected void Awake() { }

    protected void Start() { }

    protected void Update()
    {
        if (!isPointerDown)
        {
            return;
        }
        // A release missed while the object was inactive also ends the press.
        if (!Input.GetMouseButton(0))
        {
            Release();
            return;
        }
        float angle = PointerAngle(Input.mousePosition);
        float lastSpinAngle = Mathf.DeltaAngle(lastPointerAngle, angle);
        lastPointerAngle = angle;
        accumulatedSpinAngle += lastSpinAngle;
        if (lastSpinAngle != 0f || previousSpinAngle != 0f)
            OnSpinInputReceived(lastSpinAngle, accumulatedSpinAngle);
        previousSpinAngle = lastSpinAngle;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        eventCamera = eventData.pressEventCamera;
        isPointerDown = true;
        lastPointerAngle = PointerAngle(eventData.position);
        accumulatedSpinAngle = previousSpinAngle = 0f;
        OnPointerInputReceived(true);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (isPointerDown)
        {
            Release();
        }
    }

    public virtual void OnSpinInputReceived(float lastSpinAngle, float accumulatedSpinAngle) { }

    public virtual void OnPointerInputReceived(bool isDown) { }

    private void Release()
    {
        isPointerDown = false;
        OnPointerInputReceived(false);
    }

    private float PointerAngle(Vector2 screenPoint)
    {
        Vector2 offset = screenPoint - RectTransformUtility.WorldToScreenPoint(eventCamera, transform.position);
        return Mathf.Atan2(offset.y, offset.x) * Mathf.Rad2Deg;
    }
}
