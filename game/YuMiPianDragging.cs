/*
 * A standalone drag item, not derived from SingleFoodDragging, that repeats its fields and its
 * drag-start behaviour. When the raycast reaches the bowl, it enables the bowl's yumipian child
 * and hides itself instead of moving. It then runs the completion action at once: physics restore,
 * place animation, sound and OnComplete.
 */
using DraveTia;
using System;
using DG.Tweening;
using UnityEngine;

public class YuMiPianDragging : PlaneDragging, ICondiment, IBowlFiller
{
    [SerializeField]

    private int fillPositionIndex;
    [SerializeField]
    private string voiceKey;
    [SerializeField]
    private Vector3 dropScale;
    private IBowl bowl;
    [SerializeField]
    private float tweenDuration = 0.3f;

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
        DraveTia.AudioManager.Play("audio/voice/$/" + this.voiceKey, false, -1f);

    }

    protected override void OnDragging()
    {
        if (FFU.DoRaycastFromMouseAll((bowl as MonoBehaviour).gameObject, float.PositiveInfinity, Physics.DefaultRaycastLayers))
        {
            isDragging = false;
            Draggable = false;
            DraveTia.AudioManager.Play("audio/sfx/CJ04_04_01",DraveTia.AudioPlayMode.Multiple,false);
            (bowl as MonoBehaviour).transform.Find("yumipian").gameObject.SetActive(true);
            transform.gameObject.SetActive(false);

            // Restores physics, plays the place animation, repeats the drop sound and raises
            // OnComplete, all on this component.
            Action o = delegate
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
                if (OnComplete != null)
                {
                    OnComplete.Invoke(this, EventArgs.Empty);
                }
            };

            // Both paths call o() once without any tween; a tweenDuration of zero or less only
            // returns earlier.
            if (tweenDuration <= 0f)
            {
                o();
                return;
            }
            o();
        }
    }



    /// <summary>
    /// Must be called before dragging, because OnDragging reads bowl.
    /// </summary>
    public void SetBowl(IBowl bowl)
    {
        this.bowl = bowl;
    }
}
