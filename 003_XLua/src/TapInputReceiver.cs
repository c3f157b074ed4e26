using UnityEngine.EventSystems;

/// <summary>
/// Counts taps (clicks) on its object.
/// </summary>
public class TapInputReceiver : BaseInputDetector
{
    public int tapCount;

    public override void OnPointerClick(PointerEventData eventData)
    {
        tapCount++;
    }
}
