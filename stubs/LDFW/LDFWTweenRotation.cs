// Stand-in of the LDFW tween kit's Rotation tween: tweens the local Euler angles.
using UnityEngine;

public class LDFWTweenRotation : LDFWTween
{
    protected override void Apply(Vector3 value) => transform.localEulerAngles = value;
}
