/*
 * Singleton that sets up the cutting-board stage: StartStage spawns the sub controller prefab
 * under this object, puts a CuttingBoardCameraController on the main camera, then hands off to the
 * base stage logic.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using XLua;

[LuaCallCSharp]
public class CuttingBoardMainController : CookingStageMainControllerBase 
{
    #region Variable Declaration

    public static CuttingBoardMainController instance;

    #endregion

    #region General Functions

    void Awake()
    {
        if (instance != null)
        {
            // OnDestroy also runs for a destroyed duplicate, clearing the shared
            // CuttingBoardSubController.dish.
            Destroy(this.gameObject);
        }
        else
        {
            instance = this;
            transform.eulerAngles = new Vector3(0, 90, 0);
        }
    }

    public override void StartStage(DishesType type, int stepIndex, UnityEngine.Events.UnityAction OnCompleteCallBack)
    {
        GameObject cuttingBoardSubController = UnityEngine.Object.Instantiate(Resources.Load("Kitchen/CuttingBoardStage/SubController"), Vector3.zero, Quaternion.identity) as GameObject;
        // Parenting keeps the zero spawn point's world position; the next lines then set the local
        // pose.
        cuttingBoardSubController.transform.parent = this.transform;
        cuttingBoardSubController.transform.localPosition = new Vector3(-0.664f, 0.598f, 1.643f);
		cuttingBoardSubController.transform.localEulerAngles = Vector3.zero;
        CuttingBoardCameraController cameraController = Camera.main.gameObject.AddComponent<CuttingBoardCameraController>();
        cameraController.zoomOutCamera = zoomOutCamera;
        cameraController.zoomInCamera = zoomInCamera;
        cameraController.JumpToZoomOutCamera();

        this.subController = cuttingBoardSubController.GetComponent<CuttingBoardSubController>();
        base.StartStage(type, stepIndex, OnCompleteCallBack);
    }

    void OnDestroy()
    {
        CuttingBoardSubController.dish.Clear();
    }

    #endregion
}
