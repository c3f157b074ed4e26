/*
 * On start, scales this camera's orthographic size or field of view by the controller's shared
 * static factor.
 */
using UnityEngine;

public class CameraScaleToAspect : MonoBehaviour
{
    
    void Start()
    {
        var cam = GetComponent<Camera>();
        if (cam.orthographic)
        {
            cam.orthographicSize *= CameraScaleToAspectController.ScaleFactor;
        }
        else
        {
            cam.fieldOfView *= CameraScaleToAspectController.ScaleFactor;
        }
    }
}
