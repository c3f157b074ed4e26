// Stand-in of the LDFW tween kit's WorldRotation tween: tweens the world Euler angles.
using UnityEngine;

public class LDFWTweenWorldRotation : LDFWTween
{
    protected override void Apply(Vector3 value) => transform.eulerAngles = value;
}
