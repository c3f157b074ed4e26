/*
 * Runs one freezing cooking stage. StartStage hides the kitchen group, switches to the freezer
 * camera, places the dish prefab for the given DishesType on the freezer plate, and starts the
 * stage coroutine. If no prefab exists, it calls the callback at once. The coroutine waits for an
 * upward drag on the plate, runs the freezer until its Progress reaches 1, and passes Progress to
 * the dish along the way. It then shows the plate and runs any pre and post processes on the dish
 * before calling onComplete. CleanUp shows the hidden group again and destroys this object.
 */
using Talmenix.Uno;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class FreezingStageController : MonoBehaviour, CookingStageInterface
{
    #region------MouseGestureInfo------
    /// <summary>
    /// Shared between WaitForMouseGesture, which waits on complete, and Update, which sets it.
    /// </summary>
    public class MouseGestureInfo
    {
        public GameObject gameObject;
        public Vector3 direction;
        public bool complete;
        public bool isMouseDown;
    }
    #endregion

    #region------属性------

    public bool isFinalStage { get; set; }

    public Freezer freezer;
    [SerializeField] private ParticleSystem completeFx;

    private MouseSlideDetector msd = new MouseSlideDetector();

    private GameObject currentDish;

    #endregion

    #region------UnityEvent------

    /// <summary>
    /// Null while no gesture is awaited, so Update ignores input.
    /// </summary>
    private MouseGestureInfo gestureInfo;

    #endregion

    #region------流程方法------

    private UnityAction onComplete;
    public void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {
        //隐藏厨房
        var tWillHide = transform.parent.Find("things_to_hide");
        if (tWillHide != null)
            tWillHide.gameObject.SetActive(false);

        //OnComplete回调
        onComplete = OnCompleteCallBack;

        //转换摄像机到冰箱
        CameraUtil.SetCamera(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("冰箱0"));

        //创建盘子上的食物
        var tPrefab = Resources.Load<GameObject>("Kitchen/FreezingStage/Ingredients/" + type.ToString());
        if (tPrefab != null)
        {
            currentDish = Instantiate(tPrefab);

            // With worldPositionStays false, the dish keeps its prefab local pose relative to the
            // plate and moves with the plate's tweens.
            currentDish.transform.SetParent(freezer.plate.transform, false);

            StartCoroutine(FreezingStageCoroutine());
        }
        else
            OnCompleteCallBack();
    }

    IEnumerator FreezingStageCoroutine()
    {
        // Waits one frame so newly made objects can run Start. FreezerPlate records its
        // in-position there before MoveOut(0) moves it.
        yield return null;

        freezer.Open(false);
        freezer.plate.MoveOut(0);
        // Null when the dish has no pre process, and then this step is skipped.
        var tPreBakeProcessing = BakeProcessBase.FindByPlace(currentDish, BakeProcessBase.ProcessPlace.Pre);
        if (tPreBakeProcessing != null)
        {
            tPreBakeProcessing.StartProcess();
            while (!tPreBakeProcessing.Complete) yield return null;
        }

        freezer.plate.tour.gameObject.SetActive(true);
        yield return WaitForMouseGesture(freezer.plate.gameObject, Vector3.up);

        //退出冰箱
        freezer.plate.tour.gameObject.SetActive(false);
        freezer.plate.MoveIn(1);
        // Matches the one-second MoveIn, so the door closes only after the plate is inside.
        yield return new WaitForSeconds(1);
        freezer.Close();
        yield return new WaitForSeconds(1.5f);
        yield return CameraUtil.MoveCameraYield(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("冰箱1"), 1f);

        //生成器
        freezer.SetRunning(true);

        //烘烤进度
        var tBakeProgress = currentDish.GetComponent<IBakeProgress>();

        //等待生成完成
        while (freezer.Progress < 1)
        {
            if (tBakeProgress != null)
                tBakeProgress.BakeProgress(freezer.Progress);
            yield return null;
        }
        // The loop exits without passing the final value, so 1 is sent here to bring the dish to
        // its finished state.
        if (tBakeProgress != null)
            tBakeProgress.BakeProgress(1);

        yield return new WaitForSeconds(1);

        // Animated open. Progress is 1 here, so openFx plays.
        freezer.Open();
        yield return new WaitForSeconds(1.5f);
        freezer.plate.MoveOut(1);

        yield return new WaitForSeconds(0.5f);

        //回到厨房
        yield return CameraUtil.MoveCameraYield(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("冰箱0"), 1f);

        //后置烘烤流程
        var tPostBakeProcessing = BakeProcessBase.FindByPlace(currentDish, BakeProcessBase.ProcessPlace.Post);
        if (tPostBakeProcessing != null)
        {
            tPostBakeProcessing.StartProcess();
            while (!tPostBakeProcessing.Complete) yield return null;
        }

        yield return StageCompleteCoroutine();
    }

    IEnumerator StageCompleteCoroutine()
    {
        yield return new WaitForSeconds(0.8f);
        DraveTia.AudioManager.Play("audio/sfx/TY00_02", DraveTia.AudioPlayMode.Multiple);
        completeFx.Play(true);
        yield return new WaitForSeconds(2f);
        // The lambda reads onComplete when StageComplete invokes it.
        Util.StageComplete(() => onComplete(), isFinalStage);
    }

    IEnumerator WaitForMouseGesture(GameObject plate, Vector3 direction)
    {
        // A fresh record each time, with complete and isMouseDown false.
        gestureInfo = new MouseGestureInfo
        {
            gameObject = plate,
            direction = direction,
        };

        while (!gestureInfo.complete)
            yield return null;

        gestureInfo = null;
    }

    private void Update()
    {
        if (gestureInfo != null && !gestureInfo.complete)
        {
            // A press counts only if a raycast from the mouse hits the plate. It then starts the
            // slide detector with the expected direction.
            if(Input.GetMouseButtonDown(0) && FFU.DoRaycastFromMouseAll(gestureInfo.gameObject))
            {
                msd.Start(gestureInfo.direction);
                gestureInfo.isMouseDown = true;
            }
            else if(gestureInfo.isMouseDown && Input.GetMouseButtonUp(0))
            {
                gestureInfo.isMouseDown = false;
                // A failed slide leaves complete false, so the player can try again.
                if(msd.Stop())
                {
                    gestureInfo.complete = true;
                }
            }
        }
    }
    public void CleanUp()
    {
        //重新显示厨房
        var tWillHide = transform.parent.Find("things_to_hide");
        if (tWillHide != null)
            tWillHide.gameObject.SetActive(true);

        // Destroys the GameObject this controller is on.
        Destroy(gameObject);
    }

    #endregion
}
