/*
 * Tints the scene's water or oil when a condiment on the same object starts pouring. It listens to
 * whichever condiment base components are present on this object. The mode picks the target, and
 * the color and duration are passed through unchanged.
 */
using System;
using UnityEngine;
using XLua;

public class CondimentWaterOilColorChange : MonoBehaviour
{
    public enum ChangeMode
    {
        Water,
        Oil
    }

    public ChangeMode mode;
    public Color color = Color.white;
    public float changeDuration = 1f;

    private void Start()
    {
        // If both components are present, both events are subscribed, so one pour can apply the
        // tint twice.
        CondimentV2Base v2 = GetComponent<CondimentV2Base>();
        if (v2 != null)
        {
            v2.OnSprayStart += CondimentOnPour;
        }

        DragCondimentBase dd = GetComponent<DragCondimentBase>();
        if (dd != null)
        {
            dd.OnPour += CondimentOnPour;
        }
    }

    private void CondimentOnPour(object sender, EventArgs e)
    {
        if (mode == ChangeMode.Water)
        {
            // The target is looked up on every pour, and nothing happens if none exists in the
            // scene.
            StirFryWater w = FindObjectOfType<StirFryWater>();
            if (w != null)
            {
                w.AddColor(color, changeDuration);
            }
        }
        else
        {
            OilColor o = FindObjectOfType<OilColor>();
            if (o != null)
            {
                // The oil tint is applied to the "_Color" material property.
                o.AddColor(color, changeDuration, "_Color");
            }
        }
    }
}
