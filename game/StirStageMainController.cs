/*
 * Sets up the stir stage as a single instance and places its two cameras. It then loads the stir
 * sub-controller, attaches a camera controller to the main camera that starts on the wide view,
 * and passes control to the base stage.
 */
using UnityEngine;

/// <summary>
/// 搅拌页主控制器
/// </summary>

public class StirStageMainController : CookingStageMainControllerBase
{
    //单例
    public static StirStageMainController instance;

    //awake
    void Awake()
    {
        // Any later copy destroys itself and returns before touching the cameras.
        if (instance != null)
        {
            Object.Destroy(gameObject);
            return;
        }

        instance = this;

        //禁用相机
        zoomOutCamera.enabled = false;
        zoomInCamera.enabled = false;

        //camera1
        zoomOutCamera.transform.position = new Vector3(-0.462f, 1.011f, 3.071f);
        //camera2
        zoomInCamera.transform.position = new Vector3(-0.462f, 0.991f, 2.79f);
    }

    //开始阶段
    public override void StartStage(DishesType type, int stepIndex, UnityEngine.Events.UnityAction OnCompleteCallBack)
    {
        //实例化
        var sub = Object.Instantiate(Resources.Load("Kitchen/StirStage/SubController"), Vector3.zero, Quaternion.identity) as GameObject;
        // The parent is set first, so the local offset is measured from this controller.
        sub.transform.parent = transform;
        sub.transform.localPosition = new Vector3(-0.03f, 0f, -0.15f);

        // 挂上镜头控制器
        var cameraController = Camera.main.gameObject.AddComponent<StirStageCameraController>();
        cameraController.zoomOutCamera = zoomOutCamera;
        cameraController.zoomInCamera = zoomInCamera;
        //初始化展示第一个相机
        cameraController.JumpToZoomOutCamera();

        // This is assigned before the base StartStage call runs.
        subController = sub.GetComponent<StirStageSubMainController>();
        base.StartStage(type, stepIndex, () =>
        {
            //完成
            OnCompleteCallBack();
        });
    }
}
