/*
 * Relays pointer-down and click events from the UI event system to delegates set by code, passing
 * this object itself.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Lets code hang handlers on an object's pointer events: EventTriggerListener.Get(go).onClick = ...
/// </summary>
public class EventTriggerListener : EventTrigger
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onDown;
    public VoidDelegate onClick;

    /// <summary>
    /// Reuses a listener already on the object, so repeated Get calls share one set of delegates
    /// and assigning replaces an earlier handler.
    /// </summary>
    public static EventTriggerListener Get(GameObject go)
    {
        EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
        return listener != null ? listener : go.AddComponent<EventTriggerListener>();
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        if (onDown != null)
        {
            onDown(gameObject);
        }
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }
}
