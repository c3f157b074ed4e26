// Stand-in of the LDFW tween kit's Position tween: tweens the local position.
using UnityEngine;

public class LDFWTweenPosition : LDFWTween
{
    protected override void Apply(Vector3 value) => transform.localPosition = value;
}
