using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Counts taps (clicks) on its object and raises an event at each of them.
/// </summary>
public class TapInputReceiver : BaseInputDetector
{
    public int tapCount;

    public UnityEvent onTapInputReceivedCallBack = new UnityEvent();

    public override void OnPointerClick(PointerEventData eventData)
    {
        tapCount++;
        onTapInputReceivedCallBack.Invoke();
    }
}
