// Stand-in of the LDFW tween kit's MaterialColorAlpha tween: sets the renderer's material to materialColor with
// its alpha tweened from fromValue.x to toValue.x.
using UnityEngine;

public class LDFWTweenMaterialColorAlpha : LDFWTween
{
    public Color materialColor = Color.white;

    protected override void Apply(Vector3 value)
    {
        var r = GetComponent<Renderer>();
        if (r != null) r.material.color = new Color(materialColor.r, materialColor.g, materialColor.b, value.x);
    }
}
