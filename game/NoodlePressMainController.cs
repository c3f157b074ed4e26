/*
 * Keeps one instance, and Awake destroys the GameObject of any later duplicate. StartStage loads
 * and parents the noodle-press sub-controller prefab, then adds a NoodlePressCameraController to
 * the main camera with this controller's zoom cameras. It snaps the camera to the zoomed-out view
 * and stores the sub-controller before calling the base StartStage.
 */
using DG.Tweening;
using DraveTia;
using UnityEngine;
using UnityEngine.Events;

public class NoodlePressMainController : CookingStageMainControllerBase
{
    public static NoodlePressMainController instance;

    private void Awake()
    {
        if (instance != null)
        {
            Destroy(gameObject);
            // Returning early keeps the duplicate from overwriting instance.
            return;
        }
        instance = this;
    }

    public override void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {
        var go = Instantiate(Resources.Load("Kitchen/" + "NoodlePressStage/" + "SubController"), Vector3.zero, Quaternion.identity) as GameObject;
        go.transform.parent = transform;

        var cameraContorller = Camera.main.gameObject.AddComponent<NoodlePressCameraController>();
        cameraContorller.zoomOutCamera = zoomOutCamera;
        cameraContorller.zoomInCamera = zoomInCamera;

        cameraContorller.JumpToZoomOutCamera();

        subController = go.GetComponent<NoodlePressSubController>();

        base.StartStage(type, stepIndex, OnCompleteCallBack);
    }
}
