/*
 * Keeps one cutting-board camera controller reachable through a static field, adds a
 * PhysicsRaycaster so pointer events reach 3D colliders such as the pour trigger, and sets a fixed
 * pose and field of view.
 */
using DG.Tweening;
using UnityEngine;

public class CuttingBoardCameraController : CookingStageCameraBaseController {

    public static CuttingBoardCameraController instance;

    protected void Awake()
    {
        // The newest instance wins and destroys the previous camera controller component.
        if (instance != null)
            Destroy(instance);
        instance = this;

        // Called by hand because this Awake hides the base one.
        base.Awake();
        //射线检测
        if (this.GetComponent<UnityEngine.EventSystems.PhysicsRaycaster>() == null)  //判断该物体是否添加该组件
        {
            this.gameObject.AddComponent<UnityEngine.EventSystems.PhysicsRaycaster>();  //添加该组件
        }
        // Local values, so the pose is relative to the parent transform.
        this.transform.localPosition = new Vector3(1.007f, 1.681f, 0.682f);
        this.transform.localEulerAngles = new Vector3(60, 90, 0);
        this.mCamera.fieldOfView = 24;
    }
}
