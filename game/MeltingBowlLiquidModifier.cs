/*
 * Changes the liquid's look. PutMilk tweens "_Color1" to white and raises the renderer by
 * levelChange over time after delay. Stir writes the stir fraction into "_RotVal".
 */
using DG.Tweening;
using UnityEngine;

public class MeltingBowlLiquidModifier : MonoBehaviour
{
    public Renderer liquidRenderer;
    public void PutMilk(float levelChange, float time, float delay)
    {
        liquidRenderer.material.DOColor(Color.white, "_Color1", time).SetDelay(delay);
        // The target is taken from the position at call time, so each pour raises the level
        // further.
        liquidRenderer.gameObject.transform.DOLocalMove(liquidRenderer.transform.localPosition + Vector3.up * levelChange, time).SetDelay(delay);
    }

    public void Stir(float percentage)
    {
        liquidRenderer.material.SetFloat("_RotVal", percentage);
    }
}
