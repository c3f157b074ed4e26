/*
 * Runs a five-round spring roll assembly stage. Each round the player drags a portion from one
 * joint onto the wrapper, makes three swipe gestures to roll it, then drags the finished roll into
 * a container. A final step moves the container and the rolling model away. Each step is a
 * coroutine that polls a flag set by the public input handlers (isPartRouJiangDropped,
 * isWrappingCompleted, currentResult becoming null), so the handlers and the coroutines share
 * these fields as their only link.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WrapSpringRollSubController : CookingStageBaseController
{
    //control
    public static WrapSpringRollSubController instance;

    //model
    public Animator springRollAnimator;
    public Transform mianTuanJoint;
    public Transform mainRouJiangJoint;
    public Transform partRouJiang2Joint;
    public SkinnedMeshRenderer mianTuanMeshRenderer;
    public IndicationUISetController indicationUISetController;
    public WrapSpringRollRouJiangController rouJiangController;
    
    private Vector3 partRouJiangOriginalPosition;
    private bool isDraggingPartRouJiang;
    private bool isPartRouJiangDropped;
    private float partRouJiangDistanceToCamera;
    
    private int wrapIndex;
    private bool isWrappingCompleted;

    //result
    public Transform resultContainer;
    public GameObject resultSpringRollPrefab;
    
    private Transform currentResult;
    private Vector3 currentResultOriginalPosition;
    private bool isDraggingResult;
    private float resultSpringRollDistanceToCamera;

    private int springRollCount;

    private Vector3 mianTuanInitialPosition;


    /// <summary>
    /// Keeps one live instance: a newer component destroys the older one's whole GameObject before
    /// registering itself and running the base setup.
    /// </summary>
    protected void Awake()
    {
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }

        instance = this;
        base.Awake();
    }

    public override void ResetStage()
    {
        // The camera has to be assigned here because every raycast and ScreenToWorldPoint in the
        // input handlers goes through mainCameraController.
        mainCameraController = DoughStageCameraController.instance;

        mianTuanInitialPosition = mianTuanJoint.position;

        // Dragging of the portion stays disabled until DragIngredientReset turns it on at the
        // start of a round.
        rouJiangController.enabled = false;

        base.ResetStage();
    }

    public override IEnumerator LoadStageStepList()
    {
        // generate stageStepList
        stageStepList = new List<StageStepDelegate>();

        // The step list has exactly two entries: all five rolling rounds run inside the first, and
        // the result display runs once after them.
        stageStepList.Add(new StageStepDelegate(WrapSpringRollMainProcedure));

        stageStepList.Add(new StageStepDelegate(DisplayResultStep));

        yield return null;
    }

    public override IEnumerator OnProcedureStart()
    {
        yield return StartCoroutine(base.OnProcedureStart());

        // The base start runs first, so these fixed local position and scale values are set on
        // endEffect after it has done its own setup.
        endEffect.localPosition = new Vector3(0.14f, 0.089f, 0.107f);
        endEffect.localScale = new Vector3(0.3f, 0.3f, 0.3f);

        yield return null;
    }

    public override IEnumerator OnProcedureEnd()
    {
        yield return StartCoroutine(base.OnProcedureEnd());

        yield return null;
    }

    public override void StartStageProcedure(string dishName = null)
    {
        base.StartStageProcedure(dishName);
    }

    IEnumerator WrapSpringRollMainProcedure()
    {
        // Each pass does drag, wrap, then serve in that order; the serve step increments
        // springRollCount, which picks the hint shown after each roll.
        for (int i = 0; i < 5; i++)
        {
            yield return StartCoroutine(DragIngredientProcedure());
            yield return StartCoroutine(WrapIngredientMainProcedure());
            yield return StartCoroutine(DragResultProcedure());
        }
    }

    #region 拖拽肉酱
    void DragIngredientReset()
    {
        isDraggingPartRouJiang = false;
        isPartRouJiangDropped = false;

        // Puts the dragged part back onto the source joint so each round starts with the portion
        // in its original place.
        partRouJiang2Joint.position = mainRouJiangJoint.position;

        indicationUISetController.UpdateIndex(3);
        indicationUISetController.DisplayIndicationUI();

        // The model controller and the animator are both reset, and the wrapper renderer is shown
        // again, because the previous round hid it when the roll was spawned.
        springRollAnimator.GetComponent<WrapSpringRollModelController>().Reset();
        springRollAnimator.SetTrigger("Reset");

        mianTuanMeshRenderer.enabled = true;
        rouJiangController.enabled = true;
    }

    IEnumerator DragIngredientProcedure()
    {
        DragIngredientReset();

        // Only a successful drop onto the wrapper in OnDragIngredientPointerUpInputReceived sets
        // this flag; a missed drop leaves the loop waiting.
        while (!isPartRouJiangDropped)
        {
            yield return null;
        }
        
        rouJiangController.enabled =false;

        yield return new WaitForSeconds(0.5f);
    }

    public void OnDragIngredientPointerDownInputReceived(Vector2 position)
    {
        if (!isDraggingPartRouJiang)
        {
            var ray = mainCameraController.mCamera.ScreenPointToRay(position);
            RaycastHit hit;
            // The press must hit the source joint's collider; the ray length is the camera's far
            // clip plane, so anything visible can be hit.
            if (mainRouJiangJoint.GetComponent<Collider>().Raycast(ray, out hit, mainCameraController.mCamera.farClipPlane))
            {
                partRouJiangOriginalPosition = partRouJiang2Joint.position;
                springRollAnimator.SetBool("CancelGrab", false);
                springRollAnimator.SetTrigger("GrabIngredient");

                // The straight-line distance from the camera at grab time becomes the depth used
                // by the slide handler, keeping the part at a constant depth while it follows the
                // pointer.
                partRouJiangDistanceToCamera = (partRouJiang2Joint.position - mainCameraController.transform.position).magnitude;
                isDraggingPartRouJiang = true;

                DraveTia.AudioManager.Play("audio/sfx/TY00_01");
            }
        }
    }

    public void OnDragIngredientPointerUpInputReceived(Vector2 position)
    {
        if (isDraggingPartRouJiang)
        {
            var ray = mainCameraController.mCamera.ScreenPointToRay(position);
            RaycastHit hit;
            if (mianTuanJoint.GetComponent<Collider>().Raycast(ray, out hit, mainCameraController.mCamera.farClipPlane))
            {
                // A release over the wrapper snaps the part exactly onto the wrapper joint rather
                // than leaving it where the pointer was.
                partRouJiang2Joint.position = mianTuanJoint.position;
                isDraggingPartRouJiang = false;
                isPartRouJiangDropped = true;

                springRollAnimator.SetTrigger("DropIngredient");
            }
            else
            {
                // A miss returns the part to where it was grabbed and sets CancelGrab; the release
                // sound plays in both cases.
                partRouJiang2Joint.position = partRouJiangOriginalPosition;
                springRollAnimator.SetBool("CancelGrab", true);
            }

            DraveTia.AudioManager.Play("audio/sfx/CJ10_02");
        }

        // Cleared on every release, including misses, so another drag needs a fresh press on the
        // source joint.
        isDraggingPartRouJiang = false;
    }

    public void OnDragIngredientSlideInputReceived(Vector2 position)
    {
        if (isDraggingPartRouJiang)
        {
            partRouJiang2Joint.position = mainCameraController.mCamera.ScreenToWorldPoint(new Vector3(position.x, position.y, partRouJiangDistanceToCamera));
        }
    }
    #endregion

    #region 卷出春卷
    void WrapIngredientReset()
    {
        wrapIndex = 0;
        // Detectors are switched off during the reset and then switched on again by the caller, so
        // no swipe is taken before wrapIndex is back at 0.
        SwitchWrapInputDetectors(false);
        isWrappingCompleted = false;
    }

    IEnumerator WrapIngredientMainProcedure()
    {
        WrapIngredientReset();

        SwitchWrapInputDetectors(true);

        indicationUISetController.UpdateIndex(0);
        indicationUISetController.SwitchIndicationUISetController(true);
        indicationUISetController.DisplayIndicationUI();

        // Reaching wrapIndex 3 alone does not end this wait; only OnWrappingCompleted sets the
        // flag.
        while (!isWrappingCompleted)
        {
            yield return null;
        }

        SwitchWrapInputDetectors(false);

        indicationUISetController.SwitchIndicationUISetController(false);
    }

    public void SwitchWrapInputDetectors(bool state)
    {
        springRollAnimator.GetComponent<WrapSpringRollModelController>().SwitchMianTuanSlideInputDetector(state);
    }

    public void OnWrapSlidePointerUp(SlideInputReceiver inputReceiver)
    {
        // The gestures must come in order: left-to-right, then right-to-left, then a swipe whose
        // release is higher on screen than the press. A swipe in the wrong direction is ignored
        // and wrapIndex stays the same, so the player can try again.
        if (wrapIndex == 0)
        {
            if (inputReceiver.pointerDownPosition.x < inputReceiver.pointerUpPosition.x)
            {
                DraveTia.AudioManager.Play("audio/sfx/CJ10_03");

                springRollAnimator.SetTrigger("Wrap1");

                wrapIndex++;

                indicationUISetController.UpdateIndex(wrapIndex);
                indicationUISetController.DisplayIndicationUI();
            }
            
        }
        else if (wrapIndex == 1)
        {
            if (inputReceiver.pointerDownPosition.x > inputReceiver.pointerUpPosition.x)
            {
                DraveTia.AudioManager.Play("audio/sfx/CJ10_03");

                springRollAnimator.SetTrigger("Wrap2");

                wrapIndex++;

                indicationUISetController.UpdateIndex(wrapIndex);
                indicationUISetController.DisplayIndicationUI();
            }
        }
        else if (wrapIndex == 2)
        {
            if (inputReceiver.pointerDownPosition.y < inputReceiver.pointerUpPosition.y)
            {
                DraveTia.AudioManager.Play("audio/sfx/CJ10_04");

                springRollAnimator.SetTrigger("FinalWrap");

                wrapIndex++;
                // After the third gesture the detectors turn off and wrapIndex is 3, so any later
                // call goes to the final branch and only disables them again.
                SwitchWrapInputDetectors(false);

                indicationUISetController.UpdateIndex(0);
            }
        }
        else
        {
            SwitchWrapInputDetectors(false);
        }
    }

    public void OnWrappingCompleted()
    {
        isWrappingCompleted = true;

        // Spawns the finished roll at the wrapper position, kinematic so it stays still until it
        // is dropped into the container; a non-null currentResult is what DragResultProcedure
        // waits on.
        currentResult = Instantiate(resultSpringRollPrefab, mianTuanJoint.position, Quaternion.identity).transform;
        currentResult.GetComponent<Rigidbody>().isKinematic = true;

        mianTuanMeshRenderer.enabled = false;
    }
    #endregion

    #region 上菜出按钮
    void DragResultReset()
    {
        isDraggingResult = false;
        resultSpringRollDistanceToCamera = 0.0f;

        mianTuanMeshRenderer.enabled = false;
    }
    
    IEnumerator DragResultProcedure()
    {
        springRollCount++;

        DragResultReset();

        // Picks the hint for the current count: 1 gives 3, 2 gives 2, 3 gives 1, 4 gives 5, and 5
        // gives 4.
        int index = springRollCount == 5 ? 4 : (springRollCount == 4 ? 5 : 4 - springRollCount);
        indicationUISetController.UpdateIndex(index);
        indicationUISetController.DisplayIndicationUI();

        // currentResult becomes null only when the roll is dropped onto the container in
        // OnDragResultPointerUpInputReceived.
        while (currentResult != null)
        {
            yield return null;
        }

        yield return new WaitForSeconds(0.5f);
    }

    public void OnDragResultPointerDownInputReceived(Vector2 position)
    {
        if (!isDraggingResult)
        {
            var ray = mainCameraController.mCamera.ScreenPointToRay(position);
            RaycastHit hit;
            if (currentResult.GetComponent<Collider>().Raycast(ray, out hit, mainCameraController.mCamera.farClipPlane))
            {
                // The depth is 80% of the roll's distance from the camera, so while dragged it
                // sits nearer the camera than where it lay.
                resultSpringRollDistanceToCamera = (currentResult.position - mainCameraController.transform.position).magnitude * 0.8f;

                currentResultOriginalPosition = currentResult.position;

                isDraggingResult = true;

                PlayResultContainerAnimation();

                resultContainer.GetComponent<LDFWTweenScale>().Play();

                DraveTia.AudioManager.Play("audio/sfx/CJ03_03");

                // Calling the slide handler straight away makes the roll jump to the pointer on
                // press rather than on the first move.
                OnDragResultSlideInputReceived(position);
            }
        }
    }

    public void OnDragResultPointerUpInputReceived(Vector2 position)
    {
        if (isDraggingResult)
        {
            var ray = mainCameraController.mCamera.ScreenPointToRay(position);
            RaycastHit hit;
            if (resultContainer.GetComponent<Collider>().Raycast(ray, out hit, mainCameraController.mCamera.farClipPlane))
            {
                // After reparenting, childCount includes this roll. The local z cycles through
                // three slots: a first child gets Lerp(0.06, -0.09, 0) = 0.06, a second gets 0.01,
                // a third -0.04, and a fourth goes back to 0.06.
                currentResult.parent = resultContainer;
                currentResult.GetComponent<Rigidbody>().isKinematic = false;

                currentResult.transform.localScale = new Vector3(0.4f, 0.3f, 0.3f);

                currentResult.localPosition = new Vector3(0, 0.1f, Mathf.Lerp(0.06f, -0.09f, (resultContainer.childCount - 1) % 3 / 3.0f));

                // Removing this component and clearing currentResult turns the roll into a plain
                // child of the container and ends the serve step.
                Destroy(currentResult.GetComponent<WrapSpringRollResultController>());

                // The roll is left non-kinematic for one second so physics can settle it, and is
                // then frozen in place.
                StartCoroutine(TurnOffResultRigidbody(currentResult));

                isDraggingResult = false;
                currentResult = null;

                DraveTia.AudioManager.Play("audio/sfx/CJ03_04");
            }
            else
            {
                currentResult.position = currentResultOriginalPosition;
            }

            // The container's scale tween is reversed on every release, whether or not the drop
            // landed.
            resultContainer.GetComponent<LDFWTweenScale>().PlayReverse();
        }

        isDraggingResult = false;
    }



    public void OnDragResultSlideInputReceived(Vector2 position)
    {
        if (isDraggingResult)
        {
            currentResult.position = mainCameraController.mCamera.ScreenToWorldPoint(new Vector3(position.x, position.y, resultSpringRollDistanceToCamera));
        }
    }


    public void PlayResultContainerAnimation()
    {
        resultContainer.GetComponent<LDFWTweenPosition>().PlayWithDelay();

        resultContainer.GetComponent<LDFWTweenRotation>().PlayWithDelay();

    }


    IEnumerator DisplayResultStep()
    {
        // Only tweens on the container object itself are collected and destroyed here, so the new
        // position tween below is the only tween left on it.
        var componentsInChildren = resultContainer.GetComponents<LDFWTweenBase>();
        for (int ii = 0; ii < componentsInChildren.Length; ii++)
        {
            var tweenBase = componentsInChildren[ii];
            Destroy(tweenBase);
        }

        
        resultContainer.gameObject.AddComponent<LDFWTweenPosition>().Init(resultContainer.localPosition, new Vector3(0.137f, 0.029f, 0.07f), 0.5f, 0, true);

        // GetComponentsInChildren also returns the container's own Transform, so the loop freezes
        // every rigidbody on the container and all nested rolls before the container moves.
        var childTransforms = resultContainer.GetComponentsInChildren<Transform>();

        for (int ii = 0; ii < childTransforms.Length; ii++)
        {
            var childTransform = childTransforms[ii];
            Rigidbody rb = childTransform.GetComponent<Rigidbody>();
            if (rb != null)
            {
                rb.isKinematic = true;
            }
        }
        
        // Slides the rolling model one unit along local x over half a second, using the same tween
        // type and duration as the container.
        springRollAnimator.gameObject.AddComponent<LDFWTweenPosition>().Init(springRollAnimator.transform.localPosition, springRollAnimator.transform.localPosition + new Vector3(1, 0, 0), 0.5f, 0, true);
        
        DraveTia.AudioManager.Play("audio/sfx/TY00_03");

        yield return new WaitForSeconds(0.5f);
    }

    IEnumerator TurnOffResultRigidbody(Transform result)
    {
        yield return new WaitForSeconds(1.0f);
        result.GetComponent<Rigidbody>().isKinematic = true;
    }
    #endregion
}
