/*
 * Runs a one-shot pouring sequence for a condiment when the player swipes it in its configured
 * horizontal direction. OnPointerDown only plays a voice clip, while OnDrag checks the swipe and
 * starts the StartTween coroutine. That coroutine disables the collider, plays the object's tween
 * components and sound, turns the pour particles on after pourParticleDelay, keeps them on for
 * duration seconds, then calls FlyOffFunction. isTweenStarted and isTweenFinished record progress,
 * and Reset clears both so the object can be reused with new settings.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using DraveTia;

///<summary>调料的基类。
///
///   在指定方向滑动后播放调料的倾倒动画、音效和粒子特效，结束后飞走。
///
///</summary>
public  class CondimentTween : CondimentV2Base, IPointerDownHandler, IDragHandler {
    /// <summary>
    /// 这个condiment的移动方向，飞动方向
    /// </summary>
    public enum SlideDirection
    {
        left,  
        right
    }

    public SlideDirection slideDirection;       
    /// <summary>
    /// Awake overwrites this with (0, 1.3, 0), so a value set in the inspector is replaced until
    /// Reset supplies another.
    /// </summary>
    public Vector3 flyOffVector;                
    public Transform pouringParticle;

    public float duration;                      
    public float pourParticleDelay = 0.5f;       // 喷粒子特效的时间。有的condiment的移动方向和其他的condiment的移动方向不一样，所以动画开始后，dotween跑一段的时间后才出现喷粒子效果

    public bool isTweenStarted;                 // 标记这个调料的动画 是否 已经开始
    public bool isTweenFinished;                // 标记这个调料的动画 是否 已经结束
    public event System.EventHandler OnDragStart;

    public string voiceKey = null;        // 这个condiment的音效语言配置
    public string effectSoundKey = null;  // 这个condiment的动作音效配置

    protected void Awake()
    {
        // The collider sits on the first child; StartTween disables it to stop further pointer
        // hits.
        selfCollider = transform.GetChild(0).GetComponent<Collider>();
        // An assigned particle transform is replaced by the first child's first child; when none
        // is assigned, the base pouringParticles is used everywhere instead.
        if(pouringParticle)
        {
            pouringParticle = transform.GetChild(0).GetChild(0);
        }
        flyOffVector = new Vector3(0, 1.3f, 0);
        // The particles start hidden because SwitchPourParticle deactivates the particle object
        // before its first yield.
        StartCoroutine(SwitchPourParticle(false));
    }
    protected void Start()
    {

    }

    protected void Update()
    {

    }

    /// <summary>
    /// Clearing both flags lets a later drag start the sequence again; effectSoundKey is left
    /// unchanged here.
    /// </summary>
    public virtual void Reset(SlideDirection direction,float pourDuration,Vector3 particleRotation ,float particleDelay,Vector3 endFlyVector,string voice)
    {
        slideDirection = direction;
        duration = pourDuration;
        if(pouringParticle)
        {
            pouringParticle.localEulerAngles = particleRotation;
        }
        pourParticleDelay = particleDelay;
        flyOffVector = endFlyVector;
        voiceKey = voice;

        isTweenStarted = isTweenFinished = false;

    }

    public virtual void OnDrag(PointerEventData eventData)
    {
        if (!isTweenStarted)
        {
            // Only a mostly horizontal drag with the matching sign counts: for left, delta (-5, 2)
            // starts the tween, while (-2, 5) or (5, 0) does not.
            if (slideDirection == SlideDirection.left && Mathf.Abs(eventData.delta.x) > Mathf.Abs(eventData.delta.y) && eventData.delta.x < 0)
            {
                StartCoroutine(StartTween());
            }
            if (slideDirection == SlideDirection.right && Mathf.Abs(eventData.delta.x) > Mathf.Abs(eventData.delta.y) && eventData.delta.x > 0)
            {
                StartCoroutine(StartTween());
            }
        }
    }

    public virtual void OnPointerDown(PointerEventData eventData)
    {
        AudioManager.Play("audio/voice/$/" + this.voiceKey);
    }

    protected virtual IEnumerator StartTween()
    {
        selfCollider.enabled = false;
        // StartTween runs synchronously up to its first yield, so this flag is already true when
        // StartCoroutine returns and later drag events cannot start a second run.
        isTweenStarted = true;

        // 调料做动的音效
        AudioManager.Play("audio/sfx/" + effectSoundKey, AudioPlayMode.Multiple, false, 0.5f);

        // Every LDFWTweenBase component on this object is played together for the pouring motion.
        LDFWTweenBase[] tweens = transform.GetComponents<LDFWTweenBase>();
        foreach (var tween in tweens)
        {
            tween.Play();
        }

        // The total wait before flying off is pourParticleDelay + duration, e.g. 0.5 + 2 = 2.5
        // seconds.
        yield return new WaitForSeconds(pourParticleDelay);
        StartCoroutine(SwitchPourParticle(true));
        if (pouringParticle)
        {
            pouringParticle.GetComponent<ParticleSystem>().Play();
        }
        else
        {
            this.pouringParticles.Play();
        }
        // The Animator is optional; its "pour" state is played only when one is attached.
        var anim = this.GetComponent<Animator>();
        if (anim != null)
        {
            anim.Play("pour");
        }
        yield return new WaitForSeconds(duration);
        StartCoroutine(SwitchPourParticle(false));

        // 调料音效消失
        AudioManager.Stop("audio/sfx/" + effectSoundKey);

        FlyOffFunction();
    }

    protected virtual void FlyOffFunction()
    {
        // After detaching, localPosition equals the world position, so with the default (0, 1.3,
        // 0) the end point is 1.3 units above the start.
        gameObject.transform.parent = null;
        isTweenFinished = true;

        gameObject.AddComponent<LDFWTweenPosition>().InitAutoDestroyGO(transform.localPosition,transform.localPosition + flyOffVector,0.5f,0);
    }

    /// <summary>
    /// The active state changes immediately on StartCoroutine, and the coroutine then ends after
    /// one frame.
    /// </summary>
    protected virtual IEnumerator SwitchPourParticle(bool state)
    {
        if (pouringParticle)
        {
            pouringParticle.gameObject.SetActive(state);
        }
        else
        {
            this.pouringParticles.gameObject.SetActive(state);
        }
        yield return null;
    }
}
