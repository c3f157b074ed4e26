/*
 * Runs a bowl-filling stage: StartStage picks a camera, finds the dish entry matching the type,
 * spawns its bowl under centerTransform and, 1.5 seconds later, starts the first step. Each step
 * prefab is instantiated, handed the bowl and dragging plane, and started; Update polls its
 * operation and advances currentStep when it reports completion. After the last step the bowl
 * plays its completion presentation and, two seconds on, Util.StageComplete receives the stored
 * callback and isFinalStage. CleanUp destroys the bowl object.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DraveTia;

public class BowlFillingStageController : MonoBehaviour, CookingStageInterface {
    public Transform centerTransform;
    public BowlFillingData dataModel;
    public Transform draggingPlane;

    private bool _isFinalStage = false;
    public bool isFinalStage
    {
        get { return _isFinalStage; }
        set { _isFinalStage = value; }
    }
    private BowlFillingDataDish currentDish;
    private IBowl bowl;
    private int currentStep = 0;
    private GameObject stepObj;
    private IGeneralOperation currentStepOperation;
    private UnityAction OnComplete;
    private bool started = false;


    public void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {
        started = true;
        OnComplete = OnCompleteCallBack;

        Camera cam;
        if(type.ToString() == "SanMingZhi")
        {
            cam = GKitchen.Instance.GetCamera("面团1");

            DOVirtual.DelayedCall(1, () =>
            {
                AudioManager.Play("audio/voice/$/02100", AudioPlayMode.Normal);
            });
        }
        else
        {
            cam = GKitchen.Instance.GetCamera("面团0");
        }

        Debug.Log(" GKitchen.Instance=" + GKitchen.Instance);      
        CameraUtil.SetCamera(Camera.main, cam);
        
        // Stops at the first entry whose dishName equals type; with no match currentDish keeps its
        // earlier value.
        foreach (var dish in dataModel.dishes)
        {
            if (dish.dishName == type)
            {
                currentDish = dish;

                break;
            }
        }

        var bowlObj = GameObject.Instantiate(currentDish.bowlPrefab);
        bowlObj.transform.SetParent(centerTransform, false);

        bowl = bowlObj.GetComponent<IBowl>();

        DOVirtual.DelayedCall(1.5f, () =>
        {
            StartCurrentStep();
        });
    }

    private void StartCurrentStep()
    {
        // The previous step object is destroyed before the next is spawned, except one whose name
        // equals the clone name checked here, which stays in the scene.
        if (stepObj != null && stepObj.name != "ShaLa(Clone)")
        {
            GameObject.Destroy(stepObj);
        }

        stepObj = GameObject.Instantiate(currentDish.steps[currentStep]);
        stepObj.transform.SetParent(centerTransform, false);

        var fillers = stepObj.GetComponents<IBowlFiller>();
        foreach (IBowlFiller filler in fillers)
        {
            filler.SetBowl(bowl);
        }

        var draggings = stepObj.GetComponents<IPlaneDragging>();
        foreach (var dragging in draggings)
        {
            dragging.SetDraggingPlane(draggingPlane);
        }

        currentStepOperation = stepObj.GetComponent<IGeneralOperation>();
        currentStepOperation.StartOperation();
    }

    void Update()
    {
        // Polled every frame; with three steps, completions move currentStep to 1, 2, then 3,
        // which ends the stage.
        if (currentStepOperation != null && currentStepOperation.OperationCompleted)
        {
            currentStep++;
            if (currentStep >= currentDish.steps.Length)
            {
                StartCoroutine(CompleteCoroutine());

                Destroy(stepObj);
                // Clearing the operation stops Update from counting the finished step again.
                currentStepOperation = null;
            }
            else
            {
                StartCurrentStep();
            }
        }
    }

    IEnumerator CompleteCoroutine()
    {
        bowl.CompletePresentation();
        yield return new WaitForSeconds(2.0f);

        Util.StageComplete(OnComplete, isFinalStage);
    }

    public void CleanUp()
    {
        Destroy((bowl as MonoBehaviour).gameObject);
    }
}
