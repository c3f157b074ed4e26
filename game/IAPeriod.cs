/*
 * Abstract period that also takes pointer clicks; its default click handler does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public abstract class IAPeriod : APeriod,IPointerClickHandler {

    public bool isInvoke = false;

    public virtual void OnPointerClick(PointerEventData eventData)
    {
    }

}
