/*
 * Turns a press on a trigger collider, followed by a slide in one screen direction, into a
 * one-time animation start. OnPointerDown arms the gesture, and OnDrag adds up pointer deltas
 * until the chosen direction passes targetSlideDistance. StartAnimation then fires the animator
 * trigger, plays the queued tweens and disarms input; subclasses override StartAnimation and
 * EndAnimation.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class MixerModelAnimationController : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    public string voiceKey;
    public enum SlideDirection
    {
        left = 0,
        right = 1,
        up = 2,
        down = 3
    }
    public SlideDirection inputMethod;
    public Animator animator;
    public Transform effect;
    public Collider triggerCollider;
    public float targetSlideDistance;
    public string initialTriggerName;
    public bool hasAnimationStarted;
    public bool hasAnimationFinished;
    protected List<LDFWTweenBase> pourTweenList = new List<LDFWTweenBase>();

    public bool draggable;
    protected bool isPointerDown;
    protected float accumulatedHorizontalDistance;
    protected float accumulatedVerticalDistance;


    // Use this for initialization
    protected void Awake()
    {
        // The effect starts hidden, so effect must be assigned before Awake runs.
        SwitchEffect(false);
        hasAnimationStarted = hasAnimationFinished = false;
    }

    public void SetTrigger(string key)
    {
        animator.SetTrigger(key);
    }

    public void SetBool(string key, bool value)
    {
        animator.SetBool(key, value);
    }

    public void AddToPourTweenList(LDFWTweenBase tween)
    {
        pourTweenList.Add(tween);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!draggable)
            return;
        if (!isPointerDown)
        {
            // Collider.Raycast tests only triggerCollider, so nearby objects don't block or take
            // the press.
            Ray ray = Camera.main.ScreenPointToRay(eventData.position);
            if (triggerCollider.Raycast(ray, out RaycastHit hit, Camera.main.farClipPlane))
            {
                isPointerDown = true;
                // Each new press measures the slide from zero.
                accumulatedVerticalDistance = accumulatedHorizontalDistance = 0;
                DraveTia.AudioManager.Play("audio/voice/$/" + voiceKey, DraveTia.AudioPlayMode.Normal, false, -1f);
            }
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isPointerDown = false;
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (isPointerDown)
        {
            accumulatedHorizontalDistance += eventData.delta.x;
            accumulatedVerticalDistance += eventData.delta.y;
            // Only the component along inputMethod counts, compared with the absolute target. With
            // targetSlideDistance 100 or -100 and up, deltas of 40 and then 70 make 110, which
            // passes 100 and starts the animation.
            if ((accumulatedVerticalDistance > Mathf.Abs(targetSlideDistance) && inputMethod == SlideDirection.up) ||
                (accumulatedVerticalDistance < -Mathf.Abs(targetSlideDistance) && inputMethod == SlideDirection.down) ||
                (accumulatedHorizontalDistance > Mathf.Abs(targetSlideDistance) && inputMethod == SlideDirection.right) ||
                (accumulatedHorizontalDistance < -Mathf.Abs(targetSlideDistance) && inputMethod == SlideDirection.left))
            {
                StartAnimation();
            }
        }
    }

    public virtual void  StartAnimation()
    {
        // Turning off the collider and clearing isPointerDown through OnPointerUp keeps further
        // drag events from starting it again.
        triggerCollider.enabled = false;
        OnPointerUp(null);
        SetTrigger(initialTriggerName);
        hasAnimationStarted = true;

        // Ends as the largest duration plus start delay among the tweens, or 0.1 when no tween is
        // longer.
        float maxTweenDuration = 0.1f;
        foreach (LDFWTweenBase tween in pourTweenList)
        {
            tween.Play();
            if (tween.duration + tween.startDelay > maxTweenDuration)
            {
                maxTweenDuration = tween.duration + tween.startDelay;
            }
        }
    }

    public void SwitchEffect(bool state)
    {
        effect.gameObject.SetActive(state);
    }

    public virtual void EndAnimation()
    {
        
    }
}
