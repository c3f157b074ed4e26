/*
 * Runs the frying step of a cooking stage while keeping only one main controller alive. StartStage
 * loads the sub-controller prefab under this object and adds a fryer camera controller to the main
 * camera. It gives that camera the zoom cameras and snaps it to the zoomed-out view before handing
 * control to the base StartStage.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class FryerStageMainController : CookingStageMainControllerBase {
    public static FryerStageMainController instance;

	void Awake () 
    {
        // A later copy destroys its whole GameObject and leaves the first instance in place.
        if (FryerStageMainController.instance != null)
        {
            Destroy(base.gameObject);
            return;
        }

        FryerStageMainController.instance = this;
	}

    public override void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {

        Debug.Log("FryerStage: " + isFinalStage.ToString());
        GameObject subControllerObj = Instantiate(Resources.Load("Kitchen/FryerStage/SubController"), Vector3.zero, Quaternion.identity) as GameObject;
        subControllerObj.transform.parent = this.transform;
        subControllerObj.transform.localPosition = Vector3.zero;
        subControllerObj.transform.localEulerAngles = Vector3.zero;

        // Each call adds a new component, and that component's Awake destroys the previous
        // instance.
        FryerStageCameraController cameraController = Camera.main.gameObject.AddComponent<FryerStageCameraController>();
        cameraController.zoomOutCamera = zoomOutCamera;
        cameraController.zoomInCamera = zoomInCamera;
        cameraController.JumpToZoomOutCamera();

        this.subController = subControllerObj.GetComponent<FryerStageSubController>();

        base.StartStage(type, stepIndex, OnCompleteCallBack);
    }
}
