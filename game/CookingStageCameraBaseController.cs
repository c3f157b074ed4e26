/*
 * Moves one camera between two reference cameras, either at once or by tweening position, rotation
 * and field of view together. Awake caches the Camera on this object, disables it and makes sure
 * the three tween components exist, adding any that are missing. The jump methods copy the
 * reference pose and field of view directly. The tween methods start all three tweens from the
 * current values with the same duration and delay, so they finish together. DestroyController
 * removes the tween components and then this component.
 */
using UnityEngine;

public class CookingStageCameraBaseController : MonoBehaviour
{

    public Camera mCamera;
    //zoomOut相机
    public Camera zoomOutCamera;
    //zoomIn相机
    public Camera zoomInCamera;
    private LDFWTweenWorldPosition twp;
    private LDFWTweenWorldRotation twr;
    private LDFWTweenCameraFieldOfView tc;
    
    // Use this for initialization
    protected void Awake()
    {
        // Overwrites any inspector value; with no Camera on this object, SwitchCamera does
        // nothing.
        mCamera = GetComponent<Camera>();
        // The camera stays off until a stage calls SwitchCamera(true).
        SwitchCamera(false);
        twp = GetComponent<LDFWTweenWorldPosition>();
        twr = GetComponent<LDFWTweenWorldRotation>();
        tc = GetComponent<LDFWTweenCameraFieldOfView>();
        // Missing tween components are added, so the tween methods can rely on non-null
        // references.
        if (twp == null)
        {
            twp = gameObject.AddComponent<LDFWTweenWorldPosition>();
        }
        if(twr == null)
        {
            twr = gameObject.AddComponent<LDFWTweenWorldRotation>();
        }
        if (tc == null)
        {
            tc = gameObject.AddComponent<LDFWTweenCameraFieldOfView>();
        }
    }

    public void SwitchCamera(bool state)
    {
        if (mCamera != null)
        {
            mCamera.enabled = state;
        }
    }
    //跳转至zoomOut相机
    public void JumpToZoomOutCamera()
    {
        if (zoomOutCamera != null)
        {
            transform.position = zoomOutCamera.transform.position;
            transform.eulerAngles = zoomOutCamera.transform.eulerAngles;
            mCamera.fieldOfView = zoomOutCamera.fieldOfView;
        }
    }
    //跳转至zoomIn相机
    public void JumpToZoomInCamera()
    {
        if (zoomInCamera != null)
        {
            transform.position = zoomInCamera.transform.position;
            transform.eulerAngles= zoomInCamera.transform.eulerAngles;
            mCamera.fieldOfView = zoomInCamera.fieldOfView;
        }
    }
    //插值至zoomOut相机
    public void TweenToZoomOutCamera(float tweenTime, float tweenDelay)
    {
        if(zoomOutCamera != null)
        {
            // Tweens start from the current pose, so a call made mid-tween continues from wherever
            // the camera is.
            twp.Init(transform.position, zoomOutCamera.transform.position, tweenTime, tweenDelay, true);
            twr.Init(transform.eulerAngles, zoomOutCamera.transform.eulerAngles, tweenTime, tweenDelay, true);
            // The field of view is carried in the x component with y and z at zero; going from 60
            // to 40 passes (60,0,0) to (40,0,0).
            tc.Init(new Vector3(mCamera.fieldOfView, 0, 0), new Vector3(zoomOutCamera.fieldOfView, 0, 0), tweenTime, tweenDelay, true);
        }
    }
    //插值至zoomIn相机
    public void TweenToZoomInCamera(float tweenTime, float tweenDelay = 0f)
    {
        if (zoomInCamera != null)
        {
            twp.Init(transform.position, zoomInCamera.transform.position, tweenTime, tweenDelay, true);
            twr.Init(transform.eulerAngles, zoomInCamera.transform.eulerAngles, tweenTime, tweenDelay, true);
            tc.Init(new Vector3(mCamera.fieldOfView, 0, 0), new Vector3(zoomInCamera.fieldOfView, 0, 0), tweenTime, tweenDelay, true);
        }
    }

    /// <summary>
    /// References are cleared after each Destroy so they no longer point at removed components;
    /// Destroy(this) removes only this script, and the GameObject and its Camera stay.
    /// </summary>
    public void DestroyController()
    {
        if(twp != null)
        {
            Destroy(twp);
            twp = null;
        }
        if (twr != null)
        {
            Destroy(twr);
            twr = null;
        }
        if (tc != null)
        {
            Destroy(tc);
            tc = null;
        }
        Destroy(this);
    }


   
}
