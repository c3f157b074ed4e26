/*
 * In Awake, stores the ideal aspect ratio divided by the main camera's aspect as a static factor
 * that cameras read later in Start.
 */
using UnityEngine;

public class CameraScaleToAspectController : MonoBehaviour
{
    public Vector2 idealAspect;

    static float sx = 1;
    public static float ScaleFactor
    {
        get { return sx; }
        private set { sx = value; }
    }
    void Awake()
    {
        var cam = Camera.main;
        var idealRatio = idealAspect.x / idealAspect.y;
        if ( float.IsNaN( idealRatio ) || idealRatio <= 0 )
        {
            Debug.LogError("please set the idealAspect correctly!");
            return;
        }
		var aspect = cam.aspect;
        // Example: ideal 16:9 on a 4:3 screen gives about 1.33.
        ScaleFactor = idealRatio / aspect;
    }
}
