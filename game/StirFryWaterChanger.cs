/*
 * Runs one stir-fry step that waits pourDelay, changes the pan's liquid and food, then calls
 * OnComplete after changeTime plus completeWait. Each field is an optional switch: a zero alpha, a
 * zero level, a negative oilAlpha or a zero effectVisibility leaves that part unchanged.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class StirFryWaterChanger : MonoBehaviour, IstirFryInterface {
    public float level;
    public Color color;

    public Color foodColor;
    public float changeTime = 1.0f;
    public float completeWait;
    public bool stopPanMoving;

    public float oilAlpha = -1;

    public int effectVisibility = 0;

    public float pourDelay = 0.25f;

    public virtual void StartSteps(Action OnComplete)
    {
        DOVirtual.DelayedCall(pourDelay, () => { DoStep(OnComplete); });
    }

    private void DoStep(Action OnComplete)
    {
        StirFryWater water = FindObjectOfType<StirFryWater>();
        if (water == null)
        {
            // With no liquid in the scene the step completes at once and skips every other change,
            // including the pan lock and the oil alpha.
            OnComplete();
            return;
        }

        if (color.a > 0)
        {
            water.ChangeColor(color, changeTime);
        }

        if (level > 0)
        {
            water.Fill(level, changeTime);
        }

        if (foodColor.a > 0)
        {
            var controller = FindObjectOfType<StirFryController>();
            for (int i = 0; i < controller.FoodParent.childCount; i++)
            {
                var trans = controller.FoodParent.GetChild(i);
                var renderer = trans.GetComponentInChildren<Renderer>();
                // Only food that uses the StirFryFood unlit shader is tinted, and only the first
                // Renderer in each food's hierarchy is checked.
                if (renderer != null && renderer.material.shader.name.StartsWith("Unlit/StirFryFood"))
                {
                    renderer.material.DOColor(foodColor, changeTime);
                }
            }
        }

        

        // When the total is zero or less, OnComplete runs here, before the pan lock, oil alpha and
        // particle settings below are applied.
        if (changeTime + completeWait <= 0)
        {
            OnComplete();
        }
        else
        {
            DOVirtual.DelayedCall(changeTime + completeWait, () => { OnComplete(); });
        }

        if (stopPanMoving)
        {
            var controller = FindObjectOfType<StirFryController>();
            controller.moveDisabled = true;
        }

        if (oilAlpha >= 0)
        {
            var colorChaner = FindObjectOfType<OilColor>();
            if(colorChaner != null)
            {
                colorChaner.SetAlpha(oilAlpha);
            }
        }

        if (effectVisibility != 0)
        {
            // A positive value allows the boil effect, which still depends on the water's other
            // conditions; a negative value hides it.
            water.SetParticleVisibility(effectVisibility > 0);
        }
    }
}
