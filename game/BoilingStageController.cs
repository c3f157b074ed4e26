/*
 * Runs the boiling stage of a dish. StartStage looks up the dish's procedure, picks the net or pot
 * drop collider and the water level by mode, switches camera and fire, then starts a coroutine:
 * Scoop runs each configured step, stirs and lifts the net, then finishes; Stew runs the steps and
 * finishes. The finish plays effects and reports completion through Util.StageComplete with the
 * stored callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using DraveTia;

public class BoilingStageController : MonoBehaviour, CookingStageInterface
{
    [LabelText("大锅")]
    [Tooltip("大锅")]
    public BoilingPot pot;
    [LabelText("蒸屉")]
    [Tooltip("蒸屉")]
    public BoilingNet net;

    public Transform dishTrans;

    [LabelText("绘制遮罩")]
    [Tooltip("绘制遮罩")]
    public Transform dragPlaneObj;
    [LabelText("搅拌位置")]
    [Tooltip("搅拌位置")]
    public Transform progressPos;
    [LabelText("完成闪光特效")]
    [Tooltip("完成闪光特效")]
    public ParticleSystem completeFx;
    public BoilProcedureConfig config;

    public Collider DropCollider { get; private set; }
    public bool isFinalStage { get; set; }
    private BoilProcedureData currentDish;
    private UnityEngine.Events.UnityAction onComplete;

    [XLua.BlackList]
    public void StartStage(DishesType type, int stepIndex, UnityEngine.Events.UnityAction OnCompleteCallBack)
    {
        Transform toHide = transform.parent.Find("things_to_hide");
        if (toHide != null)
            toHide.gameObject.SetActive(false);

        currentDish = config.GetProcedure(type);
        onComplete = OnCompleteCallBack;

        // Scoop drops food into the net with the water full; Stew drops it straight into the pot
        // with the water at 0.3 and removes the net, so the net is used only on the Scoop path.
        DropCollider = currentDish.mode == BoilMode.Scoop ? net.dropCollider : pot.dropCollider;
        pot.water.Fill(currentDish.mode == BoilMode.Scoop ? 1 : 0.3f);
        
        if (!currentDish.mode.Equals(BoilMode.Scoop))
            Destroy(net.gameObject);

        
        CameraUtil.SetCamera(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("蒸锅"));
        GNotify.GAME.Send("stf_fire_state_change", this, true);

        IEnumerator pre = null;
        if (currentDish.mode == BoilMode.Scoop)
            pre = ScoopProcedureCoroutine();
        else if (currentDish.mode == BoilMode.Stew)
            pre = StewProcedureCoroutine();

        if(pre != null)
            StartCoroutine(pre);
    }

    /// <summary>
    /// Each step prefab is spawned, its ICommonStep started with this controller and polled every
    /// frame until StepCompleted, then kept for step.time more seconds before being destroyed;
    /// steps run strictly one after another.
    /// </summary>
    IEnumerator ScoopProcedureCoroutine()
    {
        StirFryProcedureStep[] steps = currentDish.steps;
        for(int i = 0; i < steps.Length; i++)
        {
            StirFryProcedureStep step = steps[i];
            var go = step.prefab;

            var spawned = GameObject.Instantiate(go);
            var commonStep = spawned.GetComponent<ICommonStep>();
            commonStep.StartStep(this);
            while (!commonStep.StepCompleted)
                yield return null;
            yield return new WaitForSeconds(step.time);
            GameObject.Destroy(spawned);
        }

        yield return StirCoroutine();

        yield return PullUpCoroutine();

        // Ingredients left in the net stop their random shaking before the finish.
        for(int i = 0; i < DropCollider.transform.childCount; i++)
        {
            Transform k = DropCollider.transform.GetChild(i);
            if(k.GetComponent<StirFryFoodShake>() != null)
                k.GetComponent<StirFryFoodShake>().SwitchIngredientRandomForce(false);
        }

        yield return FinishCoroutine();
    }

    /// <summary>
    /// Stew skips the net stir and lift, going straight to the finish after its steps.
    /// </summary>
    IEnumerator StewProcedureCoroutine()
    {
        StirFryProcedureStep[] steps = currentDish.steps;
        for (int i = 0; i < steps.Length; i++)
        {
            StirFryProcedureStep step = steps[i];
            var go = step.prefab;

            var spawned = GameObject.Instantiate(go);
            var commonStep = spawned.GetComponent<ICommonStep>();
            commonStep.StartStep(this);
            while (!commonStep.StepCompleted)
                yield return null;
            yield return new WaitForSeconds(step.time);
            GameObject.Destroy(spawned);
        }

        yield return FinishCoroutine();
    }

    IEnumerator StirCoroutine()
    {
        yield return CameraUtil.MoveCameraYield(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("蒸锅1"), 1, true);
        net.Stir(progressPos);
        // Waits on the net's own stir flag, then pauses half a second before the lift.
        while (!net.StirComplete)
            yield return null;
        yield return new WaitForSeconds(0.5f);
    }

    IEnumerator PullUpCoroutine()
    {
        yield return CameraUtil.MoveCameraYield(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("蒸锅2"), 0.5f, true);
        net.PullUp();
        while (!net.PullUpComplete)
            yield return null;
        yield return new WaitForSeconds(2.5f);
    }

    IEnumerator FinishCoroutine()
    {
        completeFx.Play(true);
        AudioManager.Play("audio/sfx/TY00_02");
        yield return new WaitForSeconds(1.5f);
        // The lambda reads the onComplete field when Util.StageComplete calls back, and
        // isFinalStage is passed along as the caller set it.
        Util.StageComplete(() => {
            onComplete();
        }, isFinalStage);
    }

    [XLua.BlackList]
    public void CleanUp()
    {
        // Destroy takes effect at the end of the frame, so transform.parent is still valid here
        // for showing again the things_to_hide object that StartStage hid.
        Destroy(gameObject);
        Transform toHide = transform.parent.Find("things_to_hide");
        if (toHide != null)
            toHide.gameObject.SetActive(true);
    }
}
