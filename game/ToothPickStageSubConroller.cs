/*
 * Runs the skewering stage as two steps. SkewerStep walks the toothpicks in order and, each frame,
 * checks whether the drag-drop callback has placed enough pieces on the current one, then moves
 * that toothpick to the result plate. HandOverStep passes the plate to the barbecue stage.
 * placedCount and currentToothpick are the state shared by the step coroutine and the callbacks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DraveTia;

/// <summary>
/// 牙签阶段子控制器: 依次把食材串到每根牙签上, 串完的牙签放到结果盘, 最后交给烧烤阶段
/// </summary>
public class ToothPickStageSubConroller : CookingStageBaseController
{
    public static ToothPickStageSubConroller instance;

    //牙签, 依次使用
    public Transform[] toothpicks;
    //每根牙签串几块食材
    public int piecesPerToothpick = 3;
    //第一块食材在牙签上的位置与间隔
    public Vector3 firstPiecePosition;
    public Vector3 pieceSpacing = new Vector3(0, 0.03f, 0);
    //串好的牙签放在这里, 每根间隔 resultSpacing
    public Transform resultParent;
    public Vector3 resultSpacing = new Vector3(0.05f, 0, 0);

    public Transform currentToothpick;
    private int placedCount;
    private float voiceEndTime;

    protected void Awake()
    {
        // The newer controller wins: the previous instance's whole GameObject is destroyed before
        // this one takes its place.
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }
        instance = this;
        base.Awake();
    }

    public override void ResetStage()
    {
        // The camera controller is added to the main camera only when none exists. It copies both
        // cameras from the main stage controller and starts zoomed out.
        if (ToothPickCameraController.instance == null)
        {
            var cameraController = Camera.main.gameObject.AddComponent<ToothPickCameraController>();
            cameraController.zoomOutCamera = ToothPickStageMainController.instance.zoomOutCamera;
            cameraController.zoomInCamera = ToothPickStageMainController.instance.zoomInCamera;
            cameraController.JumpToZoomOutCamera();
        }
        mainCameraController = ToothPickCameraController.instance;
        base.ResetStage();
    }

    public override IEnumerator LoadStageStepList()
    {
        stageStepList = new List<StageStepDelegate>();
        stageStepList.Add(SkewerStep);
        stageStepList.Add(HandOverStep);
        yield break;
    }

    IEnumerator SkewerStep()
    {
        for (int i = 0; i < toothpicks.Length; i++)
        {
            currentToothpick = toothpicks[i];
            currentToothpick.gameObject.SetActive(true);
            placedCount = 0;
            // placedCount is raised by OnDrggedIngredientTouchesToothpick; this loop only checks
            // it once per frame.
            while (placedCount < piecesPerToothpick)
            {
                yield return null;
            }
            // 串满的牙签不再接受食材
            currentToothpick.GetComponent<Collider>().enabled = false;
            yield return new WaitForSeconds(0.5f);
            currentToothpick.GetComponent<Collider>().enabled = true;
            // 串好的牙签移到结果盘
            currentToothpick.name = i.ToString();
            // Keeping the world pose makes localPosition relative to resultParent. The tween then
            // slides from there to resultSpacing * i, for example (0.1, 0, 0) for the third
            // toothpick with the default spacing.
            currentToothpick.SetParent(resultParent, true);
            currentToothpick.gameObject.AddComponent<LDFWTweenPosition>().InitAutoDestroyComponent(currentToothpick.localPosition, resultSpacing * i, 0.5f, 0, true);
            AudioManager.Play("audio/sfx/TY00_06", AudioPlayMode.Multiple, false, 0f);
        }
        currentToothpick = null;
        yield return new WaitForSeconds(0.5f);
    }

    IEnumerator HandOverStep()
    {
        if (BarbecueStageMainController.instance != null)
        {
            BarbecueStageMainController.instance.ReceiveIngredients(resultParent.gameObject);
        }
        yield break;
    }

    public void OnDragFoodPointerDown(Transform food)
    {
        AudioManager.Play("audio/sfx/TY00_01", AudioPlayMode.Multiple, false, 0f);
    }

    public void OnDragFoodPointerUp()
    {
    }

    public void OnDrggedIngredientTouchesToothpick(Transform food)
    {
        // 食材的子模型留在牙签上
        Transform subModel = food.GetComponent<ToothPickStageIngredientController>().subModel;
        subModel.SetParent(currentToothpick, false);
        // The position uses the count before it is raised. The first piece sits at
        // firstPiecePosition, and the third at firstPiecePosition + (0, 0.06, 0) with the default
        // spacing.
        subModel.localPosition = firstPiecePosition + pieceSpacing * placedCount;
        subModel.gameObject.SetActive(true);
        placedCount++;
        StartCoroutine(HideFood(food));
    }

    IEnumerator HideFood(Transform food)
    {
        yield return new WaitForSeconds(0.5f);
        food.gameObject.SetActive(false);
    }

    //播放语音, 上一条语音播完前不播新的
    public void PlayVoice(string key, float length, float delay)
    {
        if (string.IsNullOrEmpty(key) || Time.time < voiceEndTime)
        {
            return;
        }
        // A voice requested at time 10 with delay 0.5 and length 2 blocks new voices until 12.5; a
        // blocked request is dropped, not queued.
        voiceEndTime = Time.time + delay + length;
        AudioManager.Play("audio/voice/$/" + key, false, delay);
    }
}
