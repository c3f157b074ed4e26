// Stand-in of the LDFW tween kit's WorldPosition tween: tweens the world position.
using UnityEngine;

public class LDFWTweenWorldPosition : LDFWTween
{
    protected override void Apply(Vector3 value) => transform.position = value;
}
