using UnityEngine;

public class SuShiRollCameraController : CookingStageCameraBaseController
{
    public static SuShiRollCameraController instance;

    /// <summary>
    /// Only the latest instance is kept: an older one's component is destroyed.
    /// </summary>
    protected void Awake()
    {
        //clear and re-assemble instance
        if (instance != null)
        {
            Destroy(instance);
        }
        instance = this;

        base.Awake();
        // A PhysicsRaycaster is needed for pointer events to reach 3D colliders such as the
        // ingredients.
        if (GetComponent<UnityEngine.EventSystems.PhysicsRaycaster>() == null)
        {
            gameObject.AddComponent<UnityEngine.EventSystems.PhysicsRaycaster>();
        }

        transform.localPosition = new Vector3(1.007f, 1.681f, 0.682f);
        transform.localEulerAngles = new Vector3(60, 90, 0);
        mCamera.fieldOfView = 24;
    }

}
