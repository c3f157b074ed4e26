/*
 * Runs an egg-cracking and stirring cooking stage. ResetStage puts the shell, the three egg
 * layers, the stir tool and the camera back to fixed start poses, and LoadStageStepList queues
 * five coroutine steps in order. The break step turns each tap flagged in isBreakEggInputReceived
 * into a shell tap until the shell animation ends, then shows the raw egg and zooms the camera in.
 * The stir step advances the egg and tool animations only on frames where the slide pointer has
 * moved. Between stirring and the reverse tweens, the tool is parented under stirToolParent so
 * that parent's spin carries it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DraveTia;

public class EggStirSubController : CookingStageBaseController
{
    /// <summary>
    /// Single live instance; a newer Awake destroys the older instance's GameObject before taking
    /// its place.
    /// </summary>
    public static EggStirSubController instance;

    public Transform container;

    public Transform stirTool;

    public Transform stirToolParent;

    public Transform stirInputDetector;

    public EggShellModelController eggShellParent;

    public Transform eggInit;

    public Transform eggIntermediate;

    public Transform eggResult;

    public Transform eggStirEffect;

    public Transform eggStirEffect2;

    /// <summary>
    /// BreakEggShellStep reads and clears this once per frame, so several sets within one frame
    /// become a single TapEgg call.
    /// </summary>
    public bool isBreakEggInputReceived;

    /// <summary>
    /// Set once the shell animation reports finished; ResetStage clears it again.
    /// </summary>
    public bool isBreakEggAnimationFinished;

    public IndicationUISetController indicationUISetController;

    private IEnumerator cookingProcedureIEnumerator;

    // Use this for initialization
    protected new void Awake ()
    {
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }
        instance = this;

        base.Awake();

        // Replaces any Inspector value with the child named EggStirEffect under generalParent.
        eggStirEffect = generalParent.Find("EggStirEffect");
    }

    public override void ResetStage()
    {
        base.ResetStage();
        
        // Reassigned on every reset; later code casts it to EggStirCameraController.
        mainCameraController = EggStirCameraController.instance;

        eggShellParent.gameObject.SetActive(true);
        eggShellParent.GetComponent<Animator>().SetTrigger("Reset");

        //tempEgg
        eggInit.localPosition = new Vector3(-0.024f, 0.038f, -0.020f);
        eggInit.localScale = new Vector3(0.75f, 0.5f, 0.75f);
        // Stays hidden until BreakEggShellStep finishes and swaps it in for the shell.
        eggInit.gameObject.SetActive(false);

        eggIntermediate.localPosition = new Vector3(0, -0.02f, 0);
        eggIntermediate.localScale = new Vector3(0.2f, 0.01f, 0.2f);

        eggResult.localPosition = new Vector3(0, -0.022f, 0);
        eggResult.localScale = new Vector3(0.02f, 1.000f, 0.02f);

        isBreakEggInputReceived = false;
        isBreakEggAnimationFinished = false;

        // Zeroing the parent's spin matters because the stir step rotates it by 2520 degrees and
        // the tool is later attached to it.
        stirToolParent.localEulerAngles = Vector3.zero;
        // The tool is re-attached to generalParent before its pose is set, so the local position
        // and angles below are in generalParent space.
        stirTool.parent = generalParent;
        stirTool.localPosition = new Vector3(-0.685f, 0.431f, 2.332f);
        stirTool.localEulerAngles = new Vector3(86, 0, 30);
        stirInputDetector.gameObject.SetActive(false);

        (mainCameraController as EggStirCameraController).JumpToZoomOutCamera();

        stirTool.gameObject.SetActive(false);

        SwitchEggStirEffect(false);
    }

    public override IEnumerator LoadStageStepList()
    {
        // Order matters: the stir step needs eggInit shown by the break step, and the tool
        // parented under stirToolParent by the move-in step.
        stageStepList = new List<StageStepDelegate>();
        stageStepList.Add(BreakEggShellStep);
        stageStepList.Add(MoveStirToolInPositionStep);
        stageStepList.Add(PlayEggStirAnimationStep);
        stageStepList.Add(MoveStirToolBackStep);
        stageStepList.Add(DisplayResultStep);

        yield return null;
    }

    public override void StartStageProcedure(string dishName = null)
    {
        base.StartStageProcedure(dishName);
    }

    public override IEnumerator OnProcedureStart()
    {
        yield return StartCoroutine(base.OnProcedureStart());
    }

    public override IEnumerator OnProcedureEnd()
    {
        yield return StartCoroutine(base.OnProcedureEnd());

        if (endEffect != null)
        {
            endEffect.localPosition = new Vector3(-0.416f, 0.507f, 2.524f);
            endEffect.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        }

        // Both tool tweens get the tool's current local pose as their end value before they are
        // played in reverse.
        stirTool.GetComponent<LDFWTweenPosition>().toValue = stirTool.localPosition;
        stirTool.GetComponent<LDFWTweenRotation>().toValue = stirTool.localEulerAngles;

        stirTool.GetComponent<LDFWTweenPosition>().PlayReverse();
        stirTool.GetComponent<LDFWTweenRotation>().PlayReverse();
    }

    protected IEnumerator BreakEggShellStep()
    {
        //Rotation
        eggShellParent.Reset();
        // One-second pause before the voice cue and before taps are polled.
        yield return new WaitForSeconds(1);

        AudioManager.Play(AudioConfig.Voice_02008);
        // Polled once per frame; taps only count while the shell animation is still running.
        while (!eggShellParent.isEggAnimationFinished)
        {
            if (isBreakEggInputReceived)
            {
                isBreakEggInputReceived = false;
                eggShellParent.TapEgg();
            }
            yield return null;
        }
        isBreakEggAnimationFinished = true;


        (mainCameraController as EggStirCameraController).TweenToZoomInCamera(1f);

        // Raw egg appears as the shell is hidden, so exactly one of them is visible afterwards.
        eggInit.gameObject.SetActive(true);
        eggShellParent.gameObject.SetActive(false);
    }

    protected IEnumerator MoveStirToolInPositionStep()
    {
        //Animation Step 1
        stirTool.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);

        yield return null;

        // Position runs 1.3 s and rotation 1.0 s; the 1.5 s wait below outlasts both before the
        // tool is reparented.
        stirTool.GetComponent<LDFWTweenPosition>().Init(stirTool.localPosition, new Vector3(-0.500f, 0.522f, 2.508f), 1.3f, 0, true);
        stirTool.GetComponent<LDFWTweenRotation>().Init(stirTool.localEulerAngles, new Vector3(0, 0, 14), 1.0f, 0, true);

        yield return new WaitForSeconds(1.5f);

        // Under stirToolParent, the parent's Y spin during stirring swings the tool around the
        // bowl.
        stirTool.parent = stirToolParent;
    }

    protected IEnumerator MoveStirToolBackStep()
    {
        yield return null;
        // Back under generalParent before reversing, so the reversed local values apply in the
        // same space the tweens were created in.
        stirTool.parent = generalParent;

        stirTool.GetComponent<LDFWTweenPosition>().PlayReverse();
        stirTool.GetComponent<LDFWTweenRotation>().PlayReverse();

        yield return null;
    }

    protected IEnumerator PlayEggStirAnimationStep()
    {
        indicationUISetController.UpdateIndex(0);
        indicationUISetController.DisplayIndicationUI();

        // With 3.0: eggInit moves for 2 s after a 1 s delay and shrinks to zero in 1.8 s, while
        // eggResult runs 2.5 s after a 0.5 s delay.
        float zoomDuration = 3.0f;
        LDFWTweenPosition eggInitPositionTween = ((LDFWTweenPosition)eggInit.GetComponent<LDFWTweenPosition>().Init(eggInit.localPosition, new Vector3(-0.024f, -0.080f, -0.020f), zoomDuration - 1.0f, 1.0f, false));
        LDFWTweenRotation eggInitRotationTween = ((LDFWTweenRotation)eggInit.GetComponent<LDFWTweenRotation>().Init(Vector3.zero, new Vector3(0f, 1077f, 0f), zoomDuration, 0, false));
        LDFWTweenScale eggInitScaleTween = ((LDFWTweenScale)eggInit.GetComponent<LDFWTweenScale>().Init(new Vector3(0.75f, 0.50f, 0.75f), Vector3.zero, zoomDuration * 0.6f, 0, false));

        LDFWTweenPosition eggIntermediatePositionTween = ((LDFWTweenPosition)eggIntermediate.GetComponent<LDFWTweenPosition>().Init(new Vector3(0f, -0.02f, 0f), new Vector3(0f, 0.034f, 0f), zoomDuration, 0, false));
        LDFWTweenRotation eggIntermediateRotationTween = ((LDFWTweenRotation)eggIntermediate.GetComponent<LDFWTweenRotation>().Init(Vector3.zero, new Vector3(0f, 1077f, 0f), zoomDuration, 0, false));
        LDFWTweenScale eggIntermediateScaleTween = ((LDFWTweenScale)eggIntermediate.GetComponent<LDFWTweenScale>().Init(new Vector3(0.150f, 0.010f, 0.150f), new Vector3(0.300f, 0.010f, 0.300f), zoomDuration, 0, false));

        LDFWTweenPosition eggResultPositionTween = ((LDFWTweenPosition)eggResult.GetComponent<LDFWTweenPosition>().Init(new Vector3(0f, -0.022f, 0f), new Vector3(0f, 0.043f, 0f), zoomDuration - 0.5f, 0.5f, false));
        LDFWTweenRotation eggResultRotationTween = ((LDFWTweenRotation)eggResult.GetComponent<LDFWTweenRotation>().Init(Vector3.zero, new Vector3(0f, 1077f, 0f), zoomDuration - 0.5f, 0.5f, false));
        LDFWTweenScale eggResultScaleTween = ((LDFWTweenScale)eggResult.GetComponent<LDFWTweenScale>().Init(new Vector3(0.015f, 1.00f, 0.015f), new Vector3(0.030f, 1.00f, 0.030f), zoomDuration - 0.5f, 0.5f, false));


        float currentProgress = 0;
        float currentTime = 0;
        //Animation Step 2
        float duration = 5.0f;
        float validInputTime = 0.5f;
        // Parent turns +2520 degrees (7 full turns) and the child turns the same amount the other
        // way, so the tool ends up with its starting orientation. Both tween components are added
        // fresh here and destroyed after the loop, so repeated runs do not stack them.
        LDFWTweenRotation rotationTweenParent = ((LDFWTween)stirToolParent.gameObject.AddComponent<LDFWTweenRotation>().Init(Vector3.zero, new Vector3(0, 2520, 0), duration, 0, false)) as LDFWTweenRotation;
        LDFWTweenRotation rotationTweenChild = ((LDFWTween)stirTool.gameObject.AddComponent<LDFWTweenRotation>().Init(stirTool.localEulerAngles, stirTool.localEulerAngles - new Vector3(0, 2520, 0), duration, 0, false)) as LDFWTweenRotation;

        stirInputDetector.gameObject.SetActive(true);
        SlideInputReceiver slideInputReceiver = stirInputDetector.GetComponent<SlideInputReceiver>();
        // Compared every frame; any change in pointer position counts as stirring for that frame.
        Vector2 lastFramePointerPosition = slideInputReceiver.currentPointerPosition;

        bool playStirAudio = false;
        string audioName = AudioConfig.SFX_CJ0803;
        float cd = 0.500f;
        while (currentProgress < 1)
        {
            // Progress is computed before currentTime grows, so it lags one moving frame. At 60
            // fps, 300 moving frames bring currentTime to about 5.0, and the loop ends on the next
            // moving frame.
            if (lastFramePointerPosition != slideInputReceiver.currentPointerPosition)
            {
                // Grace period: audio keeps playing for 0.3 s of still pointer before it stops.
                cd = 0.300f;
                if (!playStirAudio)
                {
                    Debug.Log("Start audio");
                    playStirAudio = true;
                    AudioManager.Play(audioName, true);
                }

                currentProgress = currentTime / duration;
                // Egg layers step forward one frame each only while the pointer moves. The tool
                // rotations below are instead set directly from currentProgress.
                eggInitPositionTween.BurstTweenBasedOnFrames(1);
                eggInitRotationTween.BurstTweenBasedOnFrames(1);
                eggInitScaleTween.BurstTweenBasedOnFrames(1);
                eggIntermediatePositionTween.BurstTweenBasedOnFrames(1);
                eggIntermediateRotationTween.BurstTweenBasedOnFrames(1);
                eggIntermediateScaleTween.BurstTweenBasedOnFrames(1);
                eggResultPositionTween.BurstTweenBasedOnFrames(1);
                eggResultRotationTween.BurstTweenBasedOnFrames(1);
                eggResultScaleTween.BurstTweenBasedOnFrames(1);
                rotationTweenParent.SetToPercentagePoint(currentProgress);
                rotationTweenChild.SetToPercentagePoint(currentProgress);
                currentTime += Time.deltaTime;

                SwitchEggStirEffect(true);

                lastFramePointerPosition = slideInputReceiver.currentPointerPosition;

                // The stir effect stays on for 0.3 s after the last movement before being switched
                // off.
                validInputTime = 0.300f;
            }
            else
            {
                if (playStirAudio)
                {
                    cd -= Time.deltaTime;
                    if (cd < 0)
                    {
                        Debug.Log("Stop Audio");
                        playStirAudio = false;
                        AudioManager.Stop(audioName, true);
                    }
                }

                validInputTime -= Time.deltaTime;
                if (validInputTime < 0)
                {
                    SwitchEggStirEffect(false);
                }
            }

            yield return null;
        }
        // Stopped unconditionally, since the loop can end while audio is still playing.
        AudioManager.Stop(audioName, true);
        SwitchEggStirEffect(false);

        yield return new WaitForSeconds(0.5f);

        stirInputDetector.gameObject.SetActive(false);

        // Removes the components added above; the parented tool keeps its final world pose.
        Destroy(rotationTweenChild);
        Destroy(rotationTweenParent);

        yield return new WaitForSeconds(0.5f);
    }

    protected IEnumerator DisplayResultStep()
    {
        // Finishes after one frame.
        yield return null;
    }

    /// <summary>
    /// Both effects are always switched together.
    /// </summary>
    public void SwitchEggStirEffect(bool state)
    {
        eggStirEffect.gameObject.SetActive(state);
        eggStirEffect2.gameObject.SetActive(state);
    }
}
