/*
 * Pours an ingredient when the player swipes horizontally from the trigger collider in the
 * configured direction. Reset supplies the camera, timing, direction and callbacks, zeroes the
 * pose of this object and of IngredientParent, and collects the tween components on
 * ContainerTweenParent and IngredientParent. A press must hit triggerCollider, and a matching
 * release starts a coroutine. That coroutine plays the tweens, waits pourDelay, plays the particle
 * systems under EffectParent, waits half a second and raises the start event. It then waits out
 * the rest of pourDuration and raises the finish event.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PourIngredient : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Collider triggerCollider;  //倾倒触发碰撞体
    public bool hasStartedPouring;  //是否开始倾倒
    public bool hasFinishedPouring;  //是否完成倾倒
    public float pourDelay = 0.5f;  //倾倒延迟时间
    public float pourDuration = 2f;  //倾倒持续时间
    public Transform containerTweenParent;  //容器动画父物体
    public Transform ingredientParent;  //食材父物体
    public Transform effectParent;  //特效父物体

    private PouringDirection pourDirection;  //倾倒方向
    private Camera referenceCamera;  //指向的摄像机
    private UnityEvent pouringStartEvent;  //倾倒开始事件
    private UnityEvent pouringFinishEvent;  //倾倒完成事件
    private List<LDFWTweenBase> containerTweeners = new List<LDFWTweenBase>();  //容器动画
    private List<LDFWTweenBase> ingredientParentTweeners = new List<LDFWTweenBase>();  //食材父物体动画
    private Vector2 pointerDownPosition;  //鼠标按下时的屏幕位置
    private bool isPointerDown;  //鼠标是否按下

    //初始化
    void Awake()
    {
        // A collider assigned in the inspector is kept; otherwise the one on this object is used.
        if (triggerCollider == null)
        {
            triggerCollider = GetComponent<Collider>();
        }
        containerTweenParent = transform.Find("ContainerTweenParent");
        ingredientParent = transform.Find("IngredientParent");
        effectParent = transform.Find("EffectParent");
        hasStartedPouring = hasFinishedPouring = false;
        // These overwrite inspector values, so only Reset changes the timing afterwards.
        pourDelay = 0.5f;
        pourDuration = 2f;
        pouringStartEvent = new UnityEvent();
        pouringFinishEvent = new UnityEvent();
    }

    //存储数据
    public void Reset(Camera cam, Collider triggerCollider, float pDelay, float pDuration, PouringDirection direction, UnityAction pourStartAction, UnityAction pourFinishAction)
    {
        referenceCamera = cam;
        // A null argument keeps the current collider, which is still re-enabled here after an
        // earlier pour disabled it.
        if (triggerCollider != null)
        {
            this.triggerCollider = triggerCollider;
        }
        this.triggerCollider.enabled = true;
        pourDelay = pDelay;
        pourDuration = pDuration;
        pourDirection = direction;
        hasStartedPouring = hasFinishedPouring = false;
        transform.localEulerAngles = Vector3.zero;
        ingredientParent.localPosition = Vector3.zero;
        ingredientParent.localEulerAngles = Vector3.zero;
        ingredientParent.localScale = Vector3.one;

        // The lists are rebuilt on every Reset, so tween components added since the last call are
        // picked up and none appear twice.
        containerTweeners.Clear();
        ingredientParentTweeners.Clear();
        foreach (var item in containerTweenParent.GetComponents<LDFWTweenBase>())
        {
            containerTweeners.Add(item);
        }
        foreach (var item in ingredientParent.GetComponents<LDFWTweenBase>())
        {
            ingredientParentTweeners.Add(item);
        }

        pouringStartEvent.RemoveAllListeners();
        pouringStartEvent.AddListener(pourStartAction);
        pouringFinishEvent.RemoveAllListeners();
        pouringFinishEvent.AddListener(pourFinishAction);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        //从摄像机发射出一条射线
        Ray ray = referenceCamera.ScreenPointToRay(new Vector3(eventData.position.x, eventData.position.y, referenceCamera.farClipPlane));
        RaycastHit rayHitInfo;
        //射线检测
        if (triggerCollider.Raycast(ray, out rayHitInfo, referenceCamera.farClipPlane))
        {
            // The position is stored only for presses that hit the trigger collider, and the
            // release compares against it.
            pointerDownPosition = eventData.position;
            isPointerDown = true;
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (isPointerDown)
        {
            // Only the sign of the horizontal movement matters: pressing at x 400 and releasing at
            // x 250 pours when the direction is left, and equal x pours in neither direction.
            if ((eventData.position.x < pointerDownPosition.x) && (pourDirection == PouringDirection.left))
            {
                //向左滑且方向向左开始倾倒
                PlayPourIngredientAnimation();
            }
            else if (eventData.position.x > pointerDownPosition.x && pourDirection == PouringDirection.right)
            {
                //向右滑且方向向右开始倾倒
                PlayPourIngredientAnimation();
            }
        }
        // Cleared on every release, whether or not the press started on the collider.
        isPointerDown = false;
    }

    //播放倾倒食材的动画
    [ContextMenu("AddIngredientAnimation")]
    public void PlayPourIngredientAnimation()
    {
        // The collider is disabled even when pouring has already finished, so later swipes are
        // ignored until Reset re-enables it.
        triggerCollider.enabled = false;  //禁用能否开始倾倒
        if (!hasFinishedPouring)
        {
            StartCoroutine(PlayPourIngredientAnimationCoroutine());
        }
    }

    IEnumerator PlayPourIngredientAnimationCoroutine()
    {
        //播放容器动画和食材父物体动画
        foreach (var item in containerTweeners)
        {
            item.Play();
        }
        foreach (var item in ingredientParentTweeners)
        {
            item.Play();
        }

        yield return new WaitForSeconds(pourDelay);

        //播放下料特效
        var particleSystems = effectParent.GetComponentsInChildren<ParticleSystem>();
        // Particle systems are looked up at each pour, so systems added under EffectParent after
        // Reset are included.
        for (int i = 0; i < particleSystems.Length; i++)
        {
            var t = particleSystems[i];
            t.Play();
        }

        yield return new WaitForSeconds(0.5f);

        //食材倾倒进容器
        hasStartedPouring = true;
        if (pouringStartEvent != null)
        {
            pouringStartEvent.Invoke();
        }

        // This wait covers the rest of pourDuration, so the finish event comes pourDuration
        // seconds after the tweens start; with the defaults that is 0.5 + 0.5 + 1 = 2 seconds.
        yield return new WaitForSeconds(pourDuration - pourDelay - 0.5f);

        //倾倒已经完成
        hasFinishedPouring = true;
        if (pouringFinishEvent != null)
        {
            pouringFinishEvent.Invoke();
        }
    }

    //倾倒方向：左/右
    public enum PouringDirection
    {
        left, right
    }
}
