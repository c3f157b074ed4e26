/*
 * Raises Confirmed once a press has been held for HOLD_DURATION seconds; OnFingerDown and
 * OnFingerUp come from the UI, and Update times the hold.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class IAPConfirmWin : IAPWin
{
    const float HOLD_DURATION = 3f;
    public Text label;
    public Button confirmButton;

    bool isHolding = false;
    float holdTime = 0f;

    public event System.EventHandler Confirmed;

    public void OnFingerUp()
    {
        isHolding = false;
        holdTime = 0f;
    }

    public void OnFingerDown()
    {
        isHolding = true;
    }

    private void Update()
    {
        if (isHolding)
        {
            holdTime += Time.deltaTime;
            // Firing calls OnFingerUp, which resets the timer, so a continued hold must build up
            // another full three seconds to fire again.
            if (holdTime >= HOLD_DURATION)
            {
                if (Confirmed != null)
                    Confirmed(this, System.EventArgs.Empty);
                OnFingerUp();
            }
        }
    }
}
