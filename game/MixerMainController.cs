/*
 * Keeps one mixer stage main controller and places its two stage cameras in Awake. StartStage
 * spawns the sub-controller prefab under this object, adds a MixerCameraController to the main
 * camera showing the zoom-out view, then hands over to the base stage logic.
 */
using UnityEngine;
using UnityEngine.Events;
using DraveTia;

public class MixerMainController : CookingStageMainControllerBase
{
    public static MixerMainController instance;

    // Use this for initialization
    void Awake()
    {
        // Unlike the camera controller, a duplicate destroys its own GameObject and the first
        // instance stays.
        if (instance != null)
            Destroy(gameObject);
        else
        {
            instance = this;

            zoomInCamera.enabled = false;
            zoomOutCamera.enabled = false;

            zoomInCamera.transform.localPosition = new Vector3(0.864f, 1.485f, 2.696f);
            zoomInCamera.transform.localScale = Vector3.one;
            zoomInCamera.transform.localEulerAngles = new Vector3(50, 240, 0);
            zoomInCamera.fieldOfView = 20f;

            zoomOutCamera.transform.localPosition = new Vector3(1.096f, 1.735f, 2.859f);
            zoomOutCamera.transform.localScale = Vector3.one;
            zoomOutCamera.transform.localEulerAngles = new Vector3(45, 240, 0);
            zoomOutCamera.fieldOfView = 20f;
        }
    }

    public override void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {
        zoomInCamera.enabled = false;
        zoomOutCamera.enabled = false;
        GameObject subController = Instantiate(Resources.Load("Kitchen/MixerStage/SubControllerV2"),Vector3.zero,Quaternion.identity) as GameObject;
        subController.transform.parent = transform;
        // Assigning parent keeps the world position, so this local offset is what places the
        // prefab relative to this controller.
        subController.transform.localPosition = new Vector3(-0.055f, 0, 0.018f);
        // Adding the component runs its Awake, which destroys any earlier MixerCameraController
        // and registers the new one.
        var camera = Camera.main.gameObject.AddComponent<MixerCameraController>();
        camera.zoomOutCamera = zoomOutCamera;
        camera.zoomInCamera = zoomInCamera;
        camera.JumpToZoomOutCamera();

        this.subController = subController.GetComponent<MixerSubControllerV2>();
        base.StartStage(type, stepIndex, OnCompleteCallBack);
    }
}
