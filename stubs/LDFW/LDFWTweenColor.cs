// Stand-in of the LDFW tween kit's Color tween: tints the renderer's material, rgb from the Vector3 values, alpha
// from alphaFromValue to alphaToValue.
using UnityEngine;

public class LDFWTweenColor : LDFWTween
{
    public float alphaFromValue = 1f, alphaToValue = 1f;

    protected override void Apply(float percentage)
    {
        base.Apply(percentage);
        var r = GetComponent<Renderer>();
        if (r == null) return;
        var c = r.material.color;
        c.a = Mathf.LerpUnclamped(alphaFromValue, alphaToValue, percentage);
        r.material.color = c;
    }

    protected override void Apply(Vector3 value)
    {
        var r = GetComponent<Renderer>();
        if (r != null) r.material.color = new Color(value.x, value.y, value.z, r.material.color.a);
    }
}
