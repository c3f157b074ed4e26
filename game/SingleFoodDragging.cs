/*
 * A food item that the player drags and drops into a bowl. At drag start it plays an optional
 * voice clip and makes its Rigidbody kinematic. While dragging, once the mouse raycast hits the
 * bowl given to SetBowl, dragging ends, the item is parented to the bowl and tweened to the fill
 * point picked by fillPositionIndex. When the move finishes, physics resumes, a place animation
 * plays and OnComplete fires. SetBowl has to be called before dragging, because OnDragging reads
 * bowl.
 */
using DraveTia;
using System;
using DG.Tweening;
using UnityEngine;

public class SingleFoodDragging : PlaneDragging, ICondiment, IBowlFiller
{
    [SerializeField]
    protected int fillPositionIndex;

    [SerializeField]
    protected string voiceKey;

    /// <summary>
    /// Vector3.zero means the current scale is kept on drop.
    /// </summary>
    [SerializeField]
    protected Vector3 dropScale;

    protected IBowl bowl;

    /// <summary>
    /// A value of zero or less snaps the item to the fill point and completes in the same frame.
    /// </summary>
    [SerializeField]
    protected float tweenDuration = 0.3f;

    /// <summary>
    /// When true, rotation and scale also tween to the fill point's values.
    /// </summary>
    [SerializeField]
    protected bool keepExact = true;

    public event EventHandler OnComplete;

    /// <summary>
    /// The getter reads base.CanDrag, but the setter writes base.Draggable.
    /// </summary>
    public bool CanDrag
    {
        get
        {
            return base.CanDrag;
        }
        set
        {
            base.Draggable = value;
        }
    }

    protected override void OnStartDrag()
    {
            PlayVoice();
            var rb = GetComponent<Rigidbody>();
            if (rb != null)
            {
                // Kinematic, so physics does not move the item while it follows the drag.
                rb.isKinematic = true;
            }
    }

    private void PlayVoice()
    {

        if (string.IsNullOrEmpty(this.voiceKey))
        {
            return;
        }
        AudioManager.Play("audio/voice/$/" + this.voiceKey, false, -1f);
    }

    protected override void OnDragging()
    {
        if (FFU.DoRaycastFromMouseAll((bowl as MonoBehaviour).gameObject, float.PositiveInfinity, Physics.DefaultRaycastLayers))
        {
            // Both flags are cleared so the drop runs only once and the item cannot be picked up
            // again.
            isDragging = false;
            Draggable = false;

            Transform fillPosition = null;
            DraveTia.AudioManager.Play("audio/sfx/CJ04_04_01", DraveTia.AudioPlayMode.Multiple, false);
            fillPosition = bowl.GetFillPosition(fillPositionIndex);

            // The parent is set before dropScale is applied, so that scale is local to the bowl.
            base.transform.SetParent((bowl as MonoBehaviour).transform);
            if (dropScale != Vector3.zero)
            {
                base.transform.localScale = dropScale;
            }
            Action onComplete = delegate
            {
                var rb = GetComponent<Rigidbody>();
                if (rb != null)
                {
                    rb.isKinematic = false;
                }
                var anim = GetComponent<Animator>();
                if (anim != null)
                {
                    anim.Play("place");
                }

                DraveTia.AudioManager.Play("audio/sfx/CJ04_04_01",DraveTia.AudioPlayMode.Multiple,false);
                CompleteEvent();
            };
            if (tweenDuration <= 0f)
            {
                transform.position = fillPosition.position;
                onComplete();
            }
            else
            {
                (transform.DOMove(fillPosition.position, tweenDuration, false))
                    .OnComplete(delegate
                    {
                        onComplete();
                    });
            }
            // These tweens run next to the move with the same duration and are separate from
            // onComplete; they still start when tweenDuration is zero or less.
            if (keepExact)
            {
                transform.DORotate(fillPosition.eulerAngles, tweenDuration, RotateMode.Fast);
                transform.DOScale(fillPosition.localScale, tweenDuration);
            }
        }
    }

    /// <summary>
    /// Public, so subclasses that finish in other ways can raise OnComplete; TuSiPianDragging and
    /// VirtualFoodDragging call it.
    /// </summary>
    public void CompleteEvent()
    {
        if (OnComplete != null)
        {
            OnComplete(this, EventArgs.Empty);
        }
    }



    public void SetBowl(IBowl bowl)
    {
        this.bowl = bowl;
    }
}
