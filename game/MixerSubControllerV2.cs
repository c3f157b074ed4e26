/*
 * Runs the mixer stage as three coroutine steps that the base controller plays in order: drag each
 * ingredient into the bowl, play each pour animation, then hold the power button until enough
 * mixing time builds up. StartStageProcedure picks the dish's node before the base starts the
 * steps. Awake wires the power button's press and release to the model controller, whose isMixing
 * and accumulatedMixingTime fields the mix step reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 搅拌机阶段: 把食材拖进碗, 倒入粉类/酱料, 放下机头, 按住电源键搅拌 mixingTime 秒.
/// 每道菜的食材放在 GeneralParent 下以菜名命名的节点里 (没有则用 GeneralParent 下的全部).
/// </summary>
public class MixerSubControllerV2 : CookingStageBaseController
{
    public static MixerSubControllerV2 instance;

    public MixerModelControllerV2 modelController;
    public Collider bowlCollider;
    public Transform bowlIngredientParent;
    public Transform dropPoint;
    //按住电源键需要搅拌的时间
    public float mixingTime = 3f;

    private Transform dishRoot;

    protected void Awake()
    {
        // A second instance replaces the first. The older one's whole GameObject is destroyed, so
        // instance points at the newest.
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }
        instance = this;
        base.Awake();

        var powerButton = modelController.powerButtonInputDetector.GetComponent<SlideInputReceiver>();
        powerButton.onPointerDownInputReceivedCallBack.AddListener(r => modelController.OnPowerButtonPressDownInputReceiver());
        powerButton.onPointerUpInputReceivedCallBack.AddListener(r => modelController.OnPowerButtonPressUpInputReceiver());
    }

    public override void ResetStage()
    {
        mainCameraController = MixerCameraController.instance;
        modelController.SwitchToStirHead();
        base.ResetStage();
    }

    public override void StartStageProcedure(string dishName = null)
    {
        // The steps below search dishRoot, so it is set before the base procedure starts them.
        dishRoot = generalParent.Find(dishName) ?? generalParent;
        base.StartStageProcedure(dishName);
    }

    public override IEnumerator LoadStageStepList()
    {
        stageStepList = new List<StageStepDelegate>();
        stageStepList.Add(DragIngredientStep);
        stageStepList.Add(PourStep);
        stageStepList.Add(MixStep);
        yield break;
    }

    IEnumerator DragIngredientStep()
    {
        // Inactive ingredients are included and shown one at a time. The next one only appears
        // after the current one reports a successful drag.
        foreach (var ingredient in dishRoot.GetComponentsInChildren<MixerIngredientController>(true))
        {
            ingredient.gameObject.SetActive(true);
            // 上一个食材放入后碗的 Collider 被关掉, 这里重新打开
            bowlCollider.enabled = true;
            ingredient.Reset(bowlCollider, bowlIngredientParent, dropPoint);
            while (!ingredient.isDraggingSuccessful)
            {
                yield return null;
            }
            yield return new WaitForSeconds(0.5f);
        }
    }

    IEnumerator PourStep()
    {
        foreach (var pour in dishRoot.GetComponentsInChildren<MixerModelAnimationController>(true))
        {
            pour.gameObject.SetActive(true);
            pour.draggable = true;
            while (!pour.hasAnimationFinished)
            {
                yield return null;
            }
            pour.draggable = false;
            pour.EndAnimation();
            yield return new WaitForSeconds(0.5f);
        }
    }

    IEnumerator MixStep()
    {
        modelController.LowerTop();
        yield return new WaitForSeconds(1f);
        modelController.SwitchPowerButtonInputDetector(true);
        // Time counts only on frames where the button is held, so releasing it pauses progress.
        // For example, a mixingTime of 3 is reached after 3 seconds of holding in total.
        while (modelController.accumulatedMixingTime < mixingTime)
        {
            if (modelController.isMixing)
            {
                modelController.accumulatedMixingTime += Time.deltaTime;
            }
            yield return null;
        }
        modelController.SwitchPowerButtonInputDetector(false);
        modelController.SetToStirFinished();
        yield return new WaitForSeconds(1f);
    }
}
