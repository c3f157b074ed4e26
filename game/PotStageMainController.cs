/*
 * Runs the pot cooking stage as one instance, with a duplicate object destroying itself on wake.
 * Starting a stage spawns a sub-controller under this object, gives the main camera a pot camera
 * with both stage views, and passes the sub-controller to the base stage logic.
 */
using UnityEngine;
using UnityEngine.Events;

public class PotStageMainController : CookingStageMainControllerBase
{
	public static PotStageMainController instance;

	private void Awake()
	{
		if (instance != null)
		{
			Object.Destroy(gameObject);
		}
		else
		{
			instance = this;
		}
	}

	public override void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
	{
		GameObject gameObject = Object.Instantiate(Resources.Load("Kitchen/PotStage/SubController"), Vector3.zero, Quaternion.identity) as GameObject;
		gameObject.transform.parent = transform;
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localEulerAngles = Vector3.zero;
		// Its Awake destroys any earlier pot camera component.
		PotCameraController potCameraController = Camera.main.gameObject.AddComponent<PotCameraController>();
		potCameraController.zoomOutCamera = zoomOutCamera;
		potCameraController.zoomInCamera = zoomInCamera;
		potCameraController.JumpToZoomOutCamera();
		subController = gameObject.GetComponent<PotStageSubController>();
		base.StartStage(type, stepIndex, OnCompleteCallBack);
	}
}
