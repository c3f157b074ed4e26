/*
 * Runs one stir-fry cooking stage. StartStage hides the listed scene objects, switches the main
 * camera, spawns a copy of InitObj under panrentObj and connects its food-index and food-cooking
 * parts to the fire button. A coroutine waits for the fire and then starts the step sequence, and
 * its completion callback closes the stage. RollContainer and MovePan answer player input by
 * acting on the children of FoodParent, and both do nothing while moveDisabled is true. CleanUp
 * destroys the spawned copy and shows the hidden objects again.
 */
using System.Collections;
using DG.Tweening;
using DraveTia;
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using XLua;

public class StirFryController : MonoBehaviour,CookingStageInterface
{
    /// <summary>
    /// Set in Awake, so the most recently woken controller wins, and cleared in OnDestroy.
    /// </summary>
    public static StirFryController instance;
    public Transform panrentObj;
    public GameObject InitObj;

    [HideInInspector]
    public Transform FoodParent;
    public bool moveDisabled; //is the pan not  overthrowed
    public float force = 1000f;
    public GameObject[] thingsToHide;

    [HideInInspector]
    public StirFryFoodCooking foodCooking;
    public StirFryFireButton button;
    public Camera foodCam;
    public ParticleSystem completeFx;
    public Transform sliderPosition;
    public GameObject tour;

    public Transform dishStartPoint;
    private DishesType nowDishesType;
    private int stepIndex;
    private StirFryDragFoodIndex foodIndex;
    UnityAction onComplete;
    bool isMoving;
    Camera stirFryCamera;

    //翻锅的cd
    protected float rollingContainerCooldown;
    GameObject currentObj;

    /// <summary>
    /// Limits the pan-roll analytics counter to one increase per stage; CookingCompleteCoroutine
    /// resets it at stage end.
    /// </summary>
    bool shakeAnalyticsSessionIsOver;
    public bool isFinalStage { get; set; }

    void Awake()
    {
        instance = this;
        // Starting disabled means rolls and pan moves are ignored until this flag is cleared
        // elsewhere.
        moveDisabled = true;
    }

    void Update()
    {
        // Counts down every frame without a floor and can go negative; RollContainer only checks
        // whether it is at or below zero.
        rollingContainerCooldown -= Time.deltaTime;

        // The Space key triggers a roll only when running in the editor.
        if(Input.GetKeyDown(KeyCode.Space) && Application.isEditor)
        {
            RollContainer();
        }
    }

    /// <summary>
    /// Must run after nowDishesType and stepIndex are assigned, because both are copied into the
    /// new food index here.
    /// </summary>
    void StartInit()
    {
        currentObj = Instantiate(InitObj, InitObj.transform.position, InitObj.transform.rotation);
        currentObj.transform.parent = panrentObj;
        FoodParent = currentObj.transform.Find("foodParent");
        foodIndex = currentObj.GetComponentInChildren<StirFryDragFoodIndex>();
        foodIndex.type = nowDishesType;
        foodIndex.stepIndex = stepIndex;
        foodIndex.SetFireButton(button);

        foodCooking = currentObj.GetComponentInChildren<StirFryFoodCooking>();
        foodCooking.SetFireButton(button);
    }

    private void FoodCooking_CookingComplete()
    {
        StartCoroutine(CookingCompleteCoroutine());
    }

    /// <summary>
    /// Polls once per frame until the fire is on, then starts the steps with
    /// FoodCooking_CookingComplete as the finish callback.
    /// </summary>
    IEnumerator CookingCoroutine()
    {
        while (!button.IsFireOn)
        {
            yield return null;
        }

        button.reOpenFireHint = true;
        foodIndex.StartSteps(FoodCooking_CookingComplete);

    }
    /// <summary>
    /// Hides the food camera and plays the finish sound and particles, then waits until the player
    /// turns the fire off. After a further 1.5 seconds it reports completion, passing isFinalStage,
    /// and its callback hides the progress bar and calls the stage's onComplete.
    /// </summary>
    IEnumerator CookingCompleteCoroutine()
    {
        foodCam.gameObject.SetActive(false);
        AudioManager.Play("audio/sfx/TY00_02");
        completeFx.Play(true);
        button.reOpenFireHint = false;
        button.Flash(false);
        while (button.IsFireOn)
        {
            yield return null;
        }
        completeFx.Stop(true);
        button.enabled = false;
        yield return new WaitForSeconds(1.5f);
        Util.StageComplete(
             () =>
             {
                 ProgressBar.Instance.Hide();
                 onComplete();
             }
        , isFinalStage);
        shakeAnalyticsSessionIsOver = false;
    }

    /// <summary>
    /// Field assignment, then StartInit, then the coroutine: CookingCoroutine uses the foodIndex
    /// that StartInit finds.
    /// </summary>
    public void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {
        foreach (var item in thingsToHide)
        {
            item.SetActive(false);
        }
        foodCam.gameObject.SetActive(true);
        onComplete = OnCompleteCallBack;
        stirFryCamera = GKitchen.Instance.GetCamera("炒锅");
        CameraUtil.SetCamera(Camera.main, stirFryCamera);
        this.nowDishesType = type;
        this.stepIndex = stepIndex;
        button.enabled = true;
        button.Flash(true);
        StartInit();
        StartCoroutine(CookingCoroutine());
    }

    /// <summary>
    /// roll this pan
    /// </summary>
    public void RollContainer()
    {
        if (moveDisabled)
            return;

        if(rollingContainerCooldown <= 0f)
        {
            // With 0.8 seconds of cooldown, a roll at time 0 blocks further rolls until about 0.8
            // seconds of frame time have passed.
            rollingContainerCooldown = 0.8f;
            for (int i = 0; i < FoodParent.childCount; i++)
            {
                // Only children that have an IIngredientRollable component are rolled; the others
                // are skipped.
                if (FoodParent.GetChild(i).GetComponent<IIngredientRollable>() != null)
                    FoodParent.GetChild(i).GetComponent<IIngredientRollable>().Roll();
            }

            GetComponent<Animator>().SetTrigger("Play");
            GNotify.GAME.Send("stf_pan_roll",this);

            //roll guide analytics
            if (!shakeAnalyticsSessionIsOver)
            {
                shakeAnalyticsSessionIsOver = true;

                // GetInt gives 0 for a missing key. The stored count goes 0 to 1, 1 to 2, then 2
                // to 3, and the analytics event is sent at 3; after that the check fails and the
                // count stays at 3.
                int shakeCount = PlayerPrefs.GetInt(KAnalysis.GetFullPrefKey("pan_rolling"));
                if (shakeCount <= 2)
                {
                    shakeCount++;
                    PlayerPrefs.SetInt(KAnalysis.GetFullPrefKey("pan_rolling"), shakeCount);
                    if(shakeCount == 3)
                        KAnalysis.CollectByIdWithAge("qmct045");
                }

            }
            AudioManager.Play("audio/sfx/CJ04_06");
        }
    }


    /// <summary>
    /// move the pan and the food
    /// </summary>
    public void MovePan()
    {
        if (moveDisabled)
            return;
        // isMoving blocks another move until the out-and-back tween ends, about 0.4 seconds later.
        if (isMoving) return;
        isMoving = true;
        Vector3 start = transform.position;
        Vector3 end = GetComponentInChildren<StirFryObjs>().MovePoint.transform.position;
        // Moves out to the MovePoint in 0.2 seconds, then back to the stored start in 0.2 seconds.
        transform.DOMove(end, 0.2f).OnComplete(() => { transform.DOMove(start, 0.2f).OnComplete(() => { isMoving = false; }); });
        for (int i = 0; i < FoodParent.childCount; i++)
        {
            if (FoodParent.GetChild(i).GetComponent<StirFryFoodShake>() != null)
            {
                // The tween has only been created in this call, so the impulse comes to (end −
                // start) × force; a MovePoint 0.1 units to the right gives a push of 100 to the
                // right.
                FoodParent.GetChild(i).GetComponent<StirFryFoodShake>().MoveFood( - (transform.position - end)*force);
            }
        }
        // The first pan move hides the tour that ShowTour shows.
        if (tour.activeSelf) tour.SetActive(false);
        GNotify.GAME.Send("stf_pan_move",this);
        AudioManager.Play("audio/sfx/CJ04_05");
    }

    public void ShowTour()
    {
        tour.SetActive(true);
    }

    void OnDestroy()
    {
        instance = null;
    }

    public void CleanUp()
    {
        // Destroys the instance spawned by StartInit and shows the objects that StartStage hid.
        Destroy(currentObj);
        foreach (var item in thingsToHide)
        {
            item.SetActive(true);
        }
    }

}
