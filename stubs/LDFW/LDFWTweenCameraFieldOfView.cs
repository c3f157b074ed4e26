// Stand-in of the LDFW tween kit's CameraFieldOfView tween: tweens the camera's field of view, carried in x.
using UnityEngine;

public class LDFWTweenCameraFieldOfView : LDFWTween
{
    protected override void Apply(Vector3 value)
    {
        var cam = GetComponent<Camera>();
        if (cam != null) cam.fieldOfView = value.x;
    }
}
