// Stand-in of the LDFW tween kit's Scale tween: tweens the local scale.
using UnityEngine;

public class LDFWTweenScale : LDFWTween
{
    protected override void Apply(Vector3 value) => transform.localScale = value;
}
