/*
 * Sets up the sushi-roll cooking stage. StartStage spawns the sub-controller prefab under this
 * object, adds the stage camera controller to the main camera and then hands off to the base
 * class.
 */
using UnityEngine;
using UnityEngine.Events;
public class SuShiRollMainController : CookingStageMainControllerBase
{
    public static SuShiRollMainController instance;

    private void Awake()
    {
        // The first instance is kept, and a later duplicate destroys its whole GameObject; the
        // camera controller does the opposite and keeps the newest.
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        else
        {
            instance = this;
        }

        transform.eulerAngles = new Vector3(0, 90, 0);
    }

    public override void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {
        Debug.Log("SuShiRoll main controller.start stage is called");
        GameObject cookingStageController = Instantiate(Resources.Load("Kitchen/SuShiRollStage/SubController"), Vector3.zero, Quaternion.identity) as GameObject;
        cookingStageController.transform.parent = transform;
        cookingStageController.transform.localPosition = Vector3.zero;
        cookingStageController.transform.localEulerAngles = Vector3.zero;

        // AddComponent runs the camera controller's Awake at once, so its fixed pose is applied
        // before the zoom cameras are assigned.
        SuShiRollCameraController cameraController = Camera.main.gameObject.AddComponent<SuShiRollCameraController>();
        cameraController.zoomOutCamera = zoomOutCamera;
        cameraController.zoomInCamera = zoomInCamera;
        cameraController.JumpToZoomOutCamera();

        subController = cookingStageController.GetComponent<SuShiRollSubController>();
        base.StartStage(type, stepIndex, OnCompleteCallBack);
    }
}
