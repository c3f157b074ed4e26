/*
 * Sets up the egg-stirring cooking stage. Awake keeps one instance and disables and positions both
 * cameras. StartStage spawns the sub-controller prefab under this object, gives the main camera a
 * controller that shares those cameras and starts zoomed out, then stores the sub-controller
 * before the base start.
 */
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 打鸡蛋-主控制器
/// </summary>
public class EggStirMainController : CookingStageMainControllerBase {

	public static EggStirMainController instance;

	private void Awake()
	{
		// A second copy destroys its own GameObject and returns before touching the cameras.
		if (instance != null)
		{
			Destroy(this.gameObject);
			return;
		}

		instance = this;
		zoomInCamera.enabled = false;
		zoomOutCamera.enabled = false;

		zoomOutCamera.transform.position = new Vector3(-0.462f, 1.011f, 3.071f);
		zoomInCamera.transform.position = new Vector3(-0.462f, 0.991f, 2.79f);
	}

	void Start () {
	
	}

	/// <summary>
	/// 运行特定阶段
	/// </summary>
	/// <param name="type"></param>
	/// <param name="stepIndex"></param>
	public override void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
	{
        GameObject stage = Instantiate(Resources.Load("Kitchen/EggStirStage/SubController"), Vector3.zero, Quaternion.identity) as GameObject;
        stage.transform.parent = transform;
        stage.transform.localPosition = new Vector3(-0.03f, 0f, -0.132f);

        // A new camera controller component is added on each StartStage call.
        EggStirCameraController ctrl = Camera.main.gameObject.AddComponent<EggStirCameraController>();
        ctrl.zoomOutCamera = zoomOutCamera;
        ctrl.zoomInCamera = zoomInCamera;

        ctrl.JumpToZoomOutCamera();

        subController = stage.GetComponent<EggStirSubController>();
        base.StartStage(type, stepIndex, OnCompleteCallBack);
    }
}
