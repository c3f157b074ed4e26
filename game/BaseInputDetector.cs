using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Hands the pointer events that reach its object (a UI graphic, or a collider seen through a
/// camera) to overridable methods.
/// </summary>
public class BaseInputDetector : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IDragHandler, IPointerEnterHandler, IPointerExitHandler
{
    protected void Awake() { }

    public virtual void OnPointerClick(PointerEventData eventData) { }

    public virtual void OnPointerDown(PointerEventData eventData) { }

    public virtual void OnPointerUp(PointerEventData eventData) { }

    public virtual void OnDrag(PointerEventData eventData) { }

    public virtual void OnPointerEnter(PointerEventData eventData) { }

    public virtual void OnPointerExit(PointerEventData eventData) { }
}
