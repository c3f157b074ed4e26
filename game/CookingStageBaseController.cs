/*
 * Runs one cooking stage as a chain of coroutines. StartStageInSubController stores the callbacks
 * and step index, then StartStageProcedure stops any tracked coroutines and starts
 * StageProcedureCoroutine. That coroutine resets the step index and turns on the main camera. It
 * then waits for the subclass to fill stageStepList, builds the UI and end effect, and runs each
 * step coroutine in list order. After the steps it runs OnProcedureEnd, shows the end effect and
 * fires the completion callback. Subclasses supply the work by overriding the virtual hooks, and
 * DestroyAll is the separate teardown path.
 */
using DG.Tweening;
using DraveTia;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Object = UnityEngine.Object;

public class CookingStageBaseController : MonoBehaviour
{
    // 主场景中挂载的节点
    public Transform generalParent;

    // 主场景相机的控制器
    public CookingStageCameraBaseController mainCameraController;

    // 主场景上的 UI
    public GameObject uiPrefab;
    protected CookingStageBaseUIMainController uiController;

    // 每个 Controller 在完成可交互动画以后会生成一个特效表示操作成功
    public GameObject endEffectPrefab;
    public Transform endEffect;
    //上个流程生成的特效停留的时间
    protected float endEffectDisplayTime = 1.5f;
    protected int currentStepIndex;
    // 这是 Controller 的主要流程
    protected List<StageStepDelegate> stageStepList;

    // 协程相关
    IEnumerator stageProcedureIEnumerator;
    IEnumerator stepProcedureIEnumerator;

    // 每个步骤做完之后会调用的方法
    UnityAction onCompleteCallBack;

    // 任何步骤开始前会调用的方法
    UnityAction onStageStartsAction;

    // 任何步骤完成后会调用的方法
    UnityAction onStageEndsAction;

    //是否是最后一个步骤
    bool isFinalStage;

    //当前子步骤index
    protected int stepIndex;

    protected delegate IEnumerator StageStepDelegate();

    
    /// <summary>
    /// Looks up the child by name and overwrites any inspector value; with no such child
    /// generalParent is null, and the end effect is left unparented at the scene root.
    /// </summary>
    protected void Awake()
    {
        generalParent = transform.Find("GeneralParent");
    }

    
    protected void Update()
    {
    }

    /// <summary>
    /// Stops the step started by the previous call, so at most one step launched through here runs
    /// at a time; the returned Coroutine lets a caller yield on it, and a null step returns null,
    /// which yields just one frame.
    /// </summary>
    protected Coroutine StartStepProcedure(StageStepDelegate step)
    {
        if (stepProcedureIEnumerator != null)
        {
            StopCoroutine(stepProcedureIEnumerator);
        }

        if (step != null)
        {
            stepProcedureIEnumerator = step();
            return StartCoroutine(stepProcedureIEnumerator);
        }
        else
        {
            return null;
        }
    }

    public void StartStage(DishesType type, UnityAction OnCompleteCallBack)
    {
    }

    public virtual void ResetStage()
    {
        currentStepIndex = 0;
    }

    /// <summary>
    /// Both tracked coroutines are stopped and cleared first, so calling this again restarts the
    /// procedure instead of running two copies side by side.
    /// </summary>
    public virtual void StartStageProcedure(string dishName = null)
    {
        if (stageProcedureIEnumerator != null)
        {
            StopCoroutine(stageProcedureIEnumerator);
            stageProcedureIEnumerator = null;
        }
        if (stepProcedureIEnumerator != null)
        {
            StopCoroutine(stepProcedureIEnumerator);
            stepProcedureIEnumerator = null;
        }
        stageProcedureIEnumerator = StageProcedureCoroutine();
        StartCoroutine(stageProcedureIEnumerator);
    }
    
    IEnumerator StageProcedureCoroutine()
    {
        // The index must be back at 0 before the steps load and run; a subclass overriding
        // ResetStage should still reset it.
        ResetStage();
        SwitchMainCamera(true);
        yield return StartCoroutine(LoadStageStepList());
        yield return StartCoroutine(OnProcedureStart());
        // Count is read on every pass, so the base LoadStageStepList, which yields nothing, leaves
        // stageStepList unset and a subclass must assign it; a step that appends to the list also
        // lengthens this run.
        for (int i = 0; i < stageStepList.Count; i++)
        {
            yield return StartCoroutine(stageStepList[i]());
            // Steps read their XML node "Step" + currentStepIndex; a step may move the index itself.
            currentStepIndex++;
        }
        // The end hooks run strictly after the last step; OnCleanUp comes after the effect's wait,
        // so the completion callback fires only once the effect has been shown.
        yield return StartCoroutine(OnProcedureEnd());
        yield return StartCoroutine(DisplayEndEffect());
        OnCleanUp();
    }

    public virtual void StartProcedure()
    {
    }

    public virtual void StartProcedureForCurrentStep()
    {
    }

    public virtual void DoNextStep(bool isLast)
    {
    }

    public virtual IEnumerator LoadStageStepList()
    {
        yield break;
    }

    public virtual IEnumerator OnProcedureStart()
    {
        Debug.Log(GetType().Name + "OnProcedureStart is called");
        // The start action runs before any UI is built; from the main controller this hides its
        // listed objects.
        if (onStageStartsAction != null)
        {
            onStageStartsAction();
        }
        //load UI
        if (uiPrefab != null)
        {
            // Any earlier UI instance is destroyed first, so a restarted procedure does not stack
            // copies.
            if (uiController != null)
            {
                Destroy(uiController.gameObject);
            }
            uiController = Instantiate(uiPrefab).GetComponent<CookingStageBaseUIMainController>();
            // GetComponent gives null when the prefab lacks the component; this is only logged,
            // and later uses check for null.
            if (uiController == null)
            {
                Debug.LogError("UIController was not instantiated successfully");
            }
        }
        //load endEffect
        if (endEffectPrefab != null)
        {
            if (endEffect != null)
            {
                Destroy(endEffect.gameObject);
            }
            endEffect = Instantiate(endEffectPrefab).transform;
            // Parenting under generalParent lets SwitchGeneralParent hide the effect along with
            // the rest of the stage.
            endEffect.parent = generalParent;
        }
        // The effect stays hidden until DisplayEndEffect turns it on.
        SwitchEndEffect(false);
        yield return null;
    }

    public virtual IEnumerator  DisplayEndEffect()
    {
        AudioManager.Play("audio/sfx/TY00_02", AudioPlayMode.Multiple, false, -1f);
        SwitchEndEffect(true);
        // With the default of 1.5 the procedure holds here for 1.5 seconds before the completion
        // callback.
        yield return new WaitForSeconds(endEffectDisplayTime);
    }

    public virtual IEnumerator OnProcedureEnd()
    {
        // Only the controller component is destroyed; by Unity's null check DestroyAll later sees
        // the reference as null and skips DestroyController.
        Destroy(mainCameraController);
        yield return null;
    }

    public virtual void SwitchEndEffect(bool state)
    {
        if(endEffect != null)
        {
            endEffect.gameObject.SetActive(state);
        }
   
    }

    protected void SwitchGeneralParent(bool state)
    {
        if (generalParent != null)
        {
            generalParent.gameObject.SetActive(state);
        }
    }

    protected void SwitchMainCamera(bool state)
    {
        if (mainCameraController != null)
        {
            mainCameraController.SwitchCamera(state);
        }
        else
        {
            // A missing controller is logged instead of thrown, so the procedure continues without
            // a camera switch.
            Debug.LogError("mainCameraController is null");
        }
    }

    // 用于关闭 Stage 使用
    public void OnCleanUp()
    {
        // Reached once per procedure run, as its last step.
        if (onCompleteCallBack != null)
        {
            onCompleteCallBack();
        }
    }

    public void DestroyAll()
    {
        
        // The end action runs first; from the main controller it re-shows the hidden objects
        // before the UI and camera go.
        if (onStageEndsAction != null)
        {
            onStageEndsAction();
        }
            
        if (uiController != null)
        {
            uiController.DestroyUIController();
        }

        if (mainCameraController != null)
        {
            mainCameraController.DestroyController();
        }

        
        SwitchGeneralParent(false);

        // Destroy takes effect at the end of the frame and removes this whole GameObject.
        Destroy(gameObject);
    }

    public void StartStageInSubController(
        DishesType type,
        UnityAction OnCompleteCallBack, 
        UnityAction startAction, 
        UnityAction endAction,
        int stepIndex,
        bool isFinal = false)
    {
        // These fields must be set before StartStageProcedure, because StartCoroutine runs the
        // procedure at once up to its first real wait, and OnProcedureStart can already invoke the
        // start action in that same frame.
        isFinalStage = isFinal;
        this.stepIndex = stepIndex;
        onCompleteCallBack = OnCompleteCallBack;
        onStageStartsAction = startAction;
        onStageEndsAction = endAction;
        StartStageProcedure(CommonFunctions.DishTypeToString(type));

    }


}
