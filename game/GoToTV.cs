/*
 * Pulses the object on button press: because the curve peaks at its midpoint, the 1.2x tween
 * swells and returns to normal, and then an endless 1x–1.15x yoyo loop starts.
 */
using UnityEngine;
using DG.Tweening;
using Talmenix.Product;

public class GoToTV : MonoBehaviour
{
    Vector3 OriginScale;
    AnimationCurve curve;

    void Start()
    {
        curve = new AnimationCurve();
        curve.AddKey(0, 0);
        curve.AddKey(0.5f, 1);
        curve.AddKey(1, 0);
        OriginScale = transform.localScale;
        GetComponent<MVButton>().OnButtonDown += OnClick;
    }

    private void OnClick()
    {
        // Stops the endless loop from a prior press before restarting.
        transform.DOKill();
        transform.DOScale(OriginScale * 1.2f, 0.5f)
            .SetEase(curve).OnComplete(
                () =>
                {
                    transform.DOScale(OriginScale, 0.5f)
                       .OnComplete(() => { transform.DOScale(OriginScale * 1.15f, 1).SetEase(Ease.OutSine).SetLoops(-1, LoopType.Yoyo);
                       });
                });
    }
}
