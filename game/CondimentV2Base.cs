/*
 * Turns this object into a condiment bottle that the player drags with the mouse and pours over a
 * target zone, all driven by polling input in Update. A press whose first ray hit is selfCollider
 * starts a drag, and the bottle then follows the pointer at a fixed depth. A swappable detection
 * delegate reports each frame whether the bottle is over the zone; once in the zone and past a
 * delay, particles, sound and pour time are driven. The drag ends when the button is released, a
 * second touch appears, dragging is disabled, or the bottle stays out of the zone beyond a
 * tolerance. ReleaseDrag then calls the fly-off delegate and a delayed OnComplete if enough pour
 * time has built up, or the put-back delegate otherwise.
 */
using System;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Carried by the PourState event: true when pouring starts, false when it stops.
/// </summary>
public class CondimentPourEventArgs : EventArgs
{
    public bool Pour { get; private set; }

    public CondimentPourEventArgs(bool pour)
    {
        this.Pour = pour;
    }
}

public class CondimentV2Base : MonoBehaviour, ICondiment
{
    public Collider selfCollider;
    public Collider targetCollider;

    /// <summary>
    /// Distance added along world forward to the drag origin before taking its screen depth, so the
    /// pointer is projected onto a plane offset from where the bottle started.
    /// </summary>
    public float zOffset = 0.5f;
    /// <summary>
    /// Seconds the bottle may stay out of the zone after first entering it before the drag is
    /// released.
    /// </summary>
    public float pourToleranceTime = 0.5f;

    public ParticleSystem pouringParticles;
    /// <summary>
    /// Seconds of in-zone dragging (dragTime) before particles and pour detection begin.
    /// </summary>
    public float pourParticlesDelay = 0.5f;

    public event EventHandler OnComplete;
    public event EventHandler OnDragStart;
    public event EventHandler OnDragEnd;
    public event EventHandler OnInZone;
    public event EventHandler OnSprayStart;
    public event EventHandler<CondimentPourEventArgs> PourState;

    /// <summary>
    /// If the completed time is bigger than this time, the condiment would fly off from the bottle, completed.
    /// </summary>
    public float completeDuration = 2f;
    public Vector3 flyOffOffset;
    public bool autoDestroyWhenCompleted;

    /// <summary>
    /// Ketchup, mustard and sauce. Vinegar and soy sauce.
    /// </summary>
    public bool isLiquidCondiment = false;

    /// <summary>
    /// Defaults are set in the constructor; subclasses can replace these in Start, as
    /// CondimentV2Rotate does.
    /// </summary>
    public Func<CondimentV2Base, bool> PourDetectionCallback { get; set; }
    public Action<CondimentV2Base, Vector3> PutBackFunction { get; set; }
    public Func<CondimentV2Base, Vector3, float> FlyOffFunction { get; set; }


    protected Vector3 origin;
    protected Vector3 dragOffset;
    protected float pourOutsideTime;
    protected bool beenInZoneOnce;
    protected Vector3 lastPosition;

    /// <summary>
    /// Cleared while a put-back or fly-off tween runs; CanDrag needs both this and canDrag to be
    /// true.
    /// </summary>
    protected bool canDragInternally;

    protected bool pourState;
    protected bool sprayedOnce;
    /// <summary>
    /// Grace period for non-liquid condiments: pouring stops only after this runs out with no
    /// vertical movement.
    /// </summary>
    protected float pourStateTimeRemain;

    protected float dragTime;
    /// <summary>
    /// Not reset by ReleaseDrag, so pour time from several drags adds up toward completeDuration.
    /// </summary>
    protected float pourAccumulatedTime;

    protected AudioSource aud;


    public bool IsDragging { get; private set; }
    public bool IsPouring { get; private set; }
    public bool CanDrag
    {
        get
        {
            return canDrag && canDragInternally;
        }
        set
        {
            canDrag = value;
        }
    }
    bool canDrag = true;

    public CondimentV2Base()
    {
        PourDetectionCallback = DefaultDetectionCallback;
        PutBackFunction = DefaultPutBackFunction;
        FlyOffFunction = DefaultFlyOffFunction;
    }

    protected virtual void Start()
    {
        if (selfCollider == null)
        {
            selfCollider = GetComponent<Collider>();
        }
        aud = GetComponent<AudioSource>();
        // The out-of-zone tolerance starts full.
        pourOutsideTime = pourToleranceTime;
        canDragInternally = true;
    }

    protected virtual void Update()
    {
        // Turning dragging off mid-drag releases the bottle, which also runs put-back or fly-off.
        if (!CanDrag)
        {
            if (IsDragging)
            {
                ReleaseDrag();
            }
            return;
        }
        ///Release the drag if there're more than one touches.
        if (Input.touches.Length > 1 && IsDragging)
        {
            ReleaseDrag();
            return;
        }

        if (Input.GetMouseButton(0))
        {
            // 如果刚开始拖动的话，则进行光线碰撞检测
            if (Input.GetMouseButtonDown(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                // 在本身内部开始拖动才有效
                if (Physics.Raycast(ray, out hit, 10) && hit.collider == selfCollider)
                {
                    origin = transform.position;
                    //记录下调味料刚开始拖动起始位置
                    Vector3 pos = Input.mousePosition;
                    var tmp = Camera.main.WorldToScreenPoint(origin);
                    // Projecting the pointer at the bottle's own screen depth makes dragOffset the
                    // grab point relative to the bottle, keeping that point under the cursor; for
                    // example, grabbing 0.1 units right of centre gives an offset of (0.1, 0, 0).
                    pos.z = tmp.z;
                    var worldPos = Camera.main.ScreenToWorldPoint(pos);
                    //拖动偏移
                    dragOffset = worldPos - origin;

                    //更新调味料的位置
                    UpdatePosition();
                    IsDragging = true;
                    if (OnDragStart != null)
                    {
                        OnDragStart(this, EventArgs.Empty);
                    }
                }
            }
            else if (IsDragging)
            {
                // 记录下上一次调味料的位置，用于检测调味料是否正在倒出
                lastPosition = transform.position;

                // 更新调味料位置
                UpdatePosition();

                bool isInZone = false;
                // 检测调味料是否在倒出区域中
                if (PourDetectionCallback != null)
                {
                    // With no callback the bottle is never in the zone, so it never pours.
                    isInZone = PourDetectionCallback.Invoke(this);
                }

                if (isInZone)
                {
                    if (!beenInZoneOnce)
                    {
                        beenInZoneOnce = true;
                        if (OnInZone != null)
                        {
                            OnInZone(this, EventArgs.Empty);
                        }
                    }
                    // Each in-zone frame refills the tolerance, so only a continuous absence ends
                    // the drag.
                    pourOutsideTime = pourToleranceTime;
                    if(beenInZoneOnce)
                        dragTime += Time.deltaTime;
                    // 粒子特效
                    if (dragTime > pourParticlesDelay)
                    {
                        UpdateParticles();
                        // 检测是否正在倒出，播放声音
                        if (pourState)
                        {
                            // Pour time accumulates only while pourState is set, which for
                            // non-liquid condiments requires vertical movement.
                            pourAccumulatedTime += Time.deltaTime;
                            if (aud != null && aud.clip != null && !aud.isPlaying)
                            {
                                aud.Play();
                            }

                            if (!sprayedOnce)
                            {
                                sprayedOnce = true;
                                if (OnSprayStart != null)
                                {
                                    OnSprayStart(this, EventArgs.Empty);
                                }
                            }
                        }
                    }
                }
                else if (beenInZoneOnce)
                {
                    // 容忍一小段时间调味料不在倒出区域内
                    // the condiment is not in the zone for a moment but not completely out of the zone.
                    if (pourOutsideTime > 0)
                    {
                        // With a 0.5 s tolerance at 60 fps, about 30 consecutive out-of-zone
                        // frames pass before release.
                        pourOutsideTime -= Time.deltaTime;
                    }
                    else
                    {
                        ReleaseDrag();
                    }
                }
            } 
        }
        else if (Input.GetMouseButtonUp(0))
        {
            // 释放拖动
            if (IsDragging)
            {
                ReleaseDrag();
            }
        }
    }

    protected virtual void UpdatePosition()
    {
        // 计算鼠标所在位置以及调味瓶所在的现实世界中对应的位置，让调味料的位置跟随鼠标移动
        Vector3 pos = Input.mousePosition;
        // Depth comes from the drag origin, not the current position, so the bottle stays on one
        // plane for the whole drag.
        var tmp = Camera.main.WorldToScreenPoint(origin + Vector3.forward * zOffset);
        pos.z = tmp.z;
        var worldPos = Camera.main.ScreenToWorldPoint(pos);
        transform.position = worldPos - dragOffset; 
    }

    protected virtual void ReleaseDrag()
    {
        // Per-drag state is cleared, but pourAccumulatedTime is left as it is.
        dragTime = 0;
        pourState = false;
        IsDragging = false;
        beenInZoneOnce = false;
        sprayedOnce = false;
        pourOutsideTime = pourToleranceTime;

        // pouringParticles must be assigned, since it is stopped unconditionally.
        pouringParticles.Stop();
        if (OnDragEnd != null)
        {
            OnDragEnd(this, EventArgs.Empty);
        }

        // With completeDuration 2, a total pour time of 2.3 s triggers the fly-off and 1.5 s
        // triggers a put-back.
        if (pourAccumulatedTime > completeDuration)
        {
            // 调味料彻底完成倒完
            // 飞出动画
            float flyOffDuration = FlyOffFunction.Invoke(this, transform.position + flyOffOffset);
            // OnComplete waits for the time the fly-off delegate returns, 0.9 s by default, so the
            // animation ends first.
            DOVirtual.DelayedCall(flyOffDuration, () =>
            {
                if (OnComplete != null)
                {
                    OnComplete(this, EventArgs.Empty);
                }
                if (autoDestroyWhenCompleted)
                {
                    Destroy(gameObject);
                }
            });
        }
        else
        {
            // 不足一次倒完则直接放置
            PutBackFunction.Invoke(this, origin);
        }
    }

    // 更新粒子特效
    protected virtual void UpdateParticles()
    {
        if (isLiquidCondiment)
        {
            // Liquids start pouring once in the zone and keep pouring until release, with no
            // movement check.
            if (!pourState)
            {
                // 播放粒子
                pourState = true;
                pouringParticles.Play();
                if (PourState != null)
                {
                    PourState(this, new CondimentPourEventArgs(pourState));
                }
            }
        }
        else
        {
            Vector3 diffPos = transform.position - lastPosition;
            // 只关注y轴上的变化
            diffPos = Vector3.Project(diffPos, Vector3.down);

            bool preState = pourState;
            if (!pourState)
            {
                // 有位移，则说明正在倒的状态
                pourState = diffPos.sqrMagnitude > 1e-6f;
            }
            else
            {
                // 如果没有移动
                bool isStay = diffPos.sqrMagnitude < 1e-6f;
                if (isStay)
                {
                    // 如果没有移动，则经过pourStateTimeRemain秒时间后结束倒出状态
                    if (pourStateTimeRemain > 0)
                    {
                        pourStateTimeRemain -= Time.deltaTime;
                    }
                    else
                    {
                        pourState = false;
                    }
                }
                else
                {
                    // 如果移动了，则重新开始倒出状态
                    pourStateTimeRemain = 0.1f;
                }
            }

            // 倒出状态有所变化则根据状态开始播放或者暂停粒子播放
            if (preState != pourState)
            {
                if (!pourState)
                {
                    pouringParticles.Stop();
                }
                else
                {
                    pouringParticles.Play();
                }
                if (PourState != null)
                {
                    PourState(this, new CondimentPourEventArgs(pourState));
                }
            }
        }
    }

    // 默认检测调味料是否在倒出区域内的回调函数
    public static bool DefaultDetectionCallback(CondimentV2Base condiment)
    {
        //获取射线信息
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        //射线反馈在此为RaycastHit数组，意义为该射线所照射到的所有Collider信息
        RaycastHit[] hits = Physics.RaycastAll(ray, 10);
        foreach (RaycastHit hit in hits)
        {
            if (hit.collider == condiment.targetCollider)
            {
                return true;
            }
        }
        return false;
    }

    public static void DefaultPutBackFunction(CondimentV2Base condiment, Vector3 origin)
    {
        // Blocks dragging until the 0.5 s return tween finishes.
        condiment.canDragInternally = false;
        condiment.transform.DOMove(origin, 0.5f).OnComplete(() => {
            condiment.canDragInternally = true;
        });
    }

    public static float DefaultFlyOffFunction(CondimentV2Base condiment, Vector3 flyOffPosition)
    {
        // canDragInternally is not set back here, so the bottle stays undraggable after
        // completing.
        condiment.canDragInternally = false;
        Tweener tweener = condiment.transform.DOMove(flyOffPosition, 0.5f).SetDelay(0.3f);
        // Covers the 0.3 s delay plus the 0.5 s move, with a small margin.
        return 0.9f;
    }

    public float GetCurrentProgress()
    {
        // Can exceed 1, since pouring continues past completeDuration until release.
        return pourAccumulatedTime / completeDuration;
    }
}
