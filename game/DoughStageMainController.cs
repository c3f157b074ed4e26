/*
 * Runs the dough stage in one of two ways. For chunjuan, it instantiates a sub controller,
 * attaches a camera controller to the main camera and hands over to the base stage logic. For
 * other dishes, it loads a per-dish prefab and polls its IFlow every frame until Done, then
 * reports completion. CleanUp undoes whichever path ran.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 面团阶段: 春卷用包春卷子控制器, 其余菜式运行 Kitchen/DoughStage/v2/<菜名> 的面团流程
/// </summary>
public class DoughStageMainController : CookingStageMainControllerBase, CookingStageInterface
{
    public static DoughStageMainController instance;

    private IFlow flow;

    /// <summary>
    /// A second copy destroys its own GameObject and returns, so the first instance is kept.
    /// </summary>
    private void Awake()
    {
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
    }

    public override void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {
        if (type == DishesType.chunjuan)
        {
            GameObject go = Instantiate(Resources.Load("Kitchen/DoughStage/SubController"), Vector3.zero, Quaternion.identity) as GameObject;
            go.transform.parent = transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localEulerAngles = Vector3.zero;
            var cameraController = Camera.main.gameObject.AddComponent<DoughStageCameraController>();
            cameraController.zoomOutCamera = zoomOutCamera;
            cameraController.zoomInCamera = zoomInCamera;
            cameraController.JumpToZoomOutCamera();
            subController = go.GetComponent<WrapSpringRollSubController>();
            base.StartStage(type, stepIndex, OnCompleteCallBack);
        }
        else
        {
            DisableHiddenObjects();
            // The enum value's name forms the prefab path, and that prefab must carry an IFlow
            // component.
            GameObject go = Instantiate(Resources.Load("Kitchen/DoughStage/v2/" + type), transform) as GameObject;
            flow = go.GetComponent<IFlow>();
            StartCoroutine(FlowCoroutine(OnCompleteCallBack));
        }
    }

    IEnumerator FlowCoroutine(UnityAction OnCompleteCallBack)
    {
        flow.Execute();
        // If Done never becomes true, the completion callback is never called.
        while (!flow.Done)
        {
            yield return null;
        }
        Util.StageComplete(OnCompleteCallBack, isFinalStage);
    }

    public new void CleanUp()
    {
        // flow is set only on the non-chunjuan path, so only that path re-enables hidden objects;
        // chunjuan falls through to the base clean-up.
        if (flow != null)
        {
            flow.CleanUp();
            flow = null;
            EnableHiddenObjects();
        }
        else
        {
            base.CleanUp();
        }
    }
}
