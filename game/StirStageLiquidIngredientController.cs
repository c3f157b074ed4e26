/*
 * Lets the player pour a liquid ingredient with a leftward drag. Pressing records the press
 * position and plays the ingredient's voice line. A drag that moves left of that position clears
 * the press and starts the pour. The pour plays every tween collected on the container and on its
 * ingredient child, plus the effect particles. Two public flags then mark when pouring begins and
 * when the pour ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using DraveTia;

/// <summary>
/// 搅拌页液体配料控制器
/// </summary>
public class StirStageLiquidIngredientController : MonoBehaviour, IPointerDownHandler, IDragHandler
{
    //对应的配音
    public string voiceKey;
    //对应的音效
    public string effectSoundKey;
    //是否播放完固定动画
    public bool isAddIngredientAnimationFinished;
    //固定动画播放时长
    public float animationTime = 2f;
    //是否开始倒料
    public bool hasStartedPouring;
    //开始倒料时间
    public float pourDelay = 0.5f;
    //碰撞器
    public Collider triggerCollider;
    /// <summary>
    /// Found by name in Awake, so these children must exist before ResetIngredient runs.
    /// </summary>
    private Transform ingredientParent;
    private Transform effectParent;
    private List<LDFWTweenBase> containerTweeners = new List<LDFWTweenBase>();
    private List<LDFWTweenBase> ingredientParentTweeners = new List<LDFWTweenBase>();

    //鼠标按下位置
    private Vector2 pointerDownPosition;
    //是否按下
    private bool isPointerDown;

    /// <summary>
    /// 鼠标按下
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        // A second press is ignored until a leftward drag clears the flag, so the voice line plays
        // once per gesture.
        if (!isPointerDown)
        {
            pointerDownPosition = eventData.position;
            isPointerDown = true;
            AudioManager.Play("audio/voice/$/" + voiceKey, AudioPlayMode.Normal, false, -1f);
        }
    }

    /// <summary>
    /// 拖拽
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
        if (isPointerDown)
        {
            // Any leftward movement counts, even one pixel; rightward or purely vertical drags do
            // nothing.
            if (eventData.position.x < pointerDownPosition.x)
            {
                isPointerDown = false;
                PlayAddIngredientAnimation();
            }
        }
    }

    //awake
    void Awake()
    {
        ingredientParent = transform.Find("IngredientParent");
        effectParent = transform.Find("EffectParent");

        // Awake calls this so the tween lists are filled before any drag can start the pour.
        ResetIngredient();
    }

    /// <summary>
    /// 重置配料状态
    /// </summary>
    public void ResetIngredient()
    {
        //配料动画未播放完
        isAddIngredientAnimationFinished = false;
        //未开始倒料
        hasStartedPouring = false;

        transform.localEulerAngles = Vector3.zero;
        ingredientParent.localPosition = Vector3.zero;
        ingredientParent.localEulerAngles = Vector3.zero;
        ingredientParent.localScale = Vector3.one;

        // Each call adds to the lists without clearing them first.
        foreach (var item in transform.GetComponents<LDFWTweenBase>())
        {
            containerTweeners.Add(item);
        }

        foreach (var item in ingredientParent.GetComponents<LDFWTweenBase>())
        {
            ingredientParentTweeners.Add(item);
        }
    }

    /// <summary>
    /// 播放倒入配料动画
    /// </summary>
    [ContextMenu("AddIngredientAnimation")]
    public void PlayAddIngredientAnimation()
    {
        AudioManager.Play("audio/sfx/" + effectSoundKey, AudioPlayMode.Multiple, false, 0.5f);

        // Both the assigned trigger collider and this object's own collider are turned off, even
        // when the pour has already finished.
        triggerCollider.enabled = false;

        //禁用碰撞器
        GetComponent<Collider>().enabled = false;

        // Once the pour has finished, a repeat call only replays the sound and leaves the
        // colliders off.
        if (!isAddIngredientAnimationFinished)
        {
            StartCoroutine(PlayAddIngredientAnimationCoroutine());
        }
    }

    //播放倒入配料动画协程
    private IEnumerator PlayAddIngredientAnimationCoroutine()
    {
        //播放动画
        foreach (var item in containerTweeners)
        {
            item.Play();
        }

        //播放动画
        foreach (var item in ingredientParentTweeners)
        {
            item.Play();
        }

        //播放特效
        ParticleSystem[] effects = effectParent.GetComponentsInChildren<ParticleSystem>();
        // The particle systems are collected from EffectParent's children when the pour starts.
        for (int i = 0; i < effects.Length; i++)
        {
            ParticleSystem effect = effects[i];
            effect.Play();
        }

        //倒料延时
        yield return new WaitForSeconds(pourDelay);

        //开始倒料
        hasStartedPouring = true;

        //动画剩余时长
        yield return new WaitForSeconds(animationTime - pourDelay);

        //完成动画
        isAddIngredientAnimationFinished = true;
    }
}
