/*
 * Drives the mixer model's animator through named triggers and bools and keeps its heads and
 * effects in step. Stir and cut modes each show one head, and pressing down swaps the standby
 * effect for the power-on effect while the mixing particles play.
 */
using UnityEngine;

public class MixerModelController : MonoBehaviour
{
    public Animator animator;
    public Transform overheadJoint;
    public Transform stirHead;
    public Transform cutHead;
    public ParticleSystem mixingEffect;
    public Transform standbyEffect;
    public Transform poweronEffect;

    // Use this for initialization
    void Awake()
    {
        animator = GetComponent<Animator>();
        // standbyEffect and poweronEffect are not looked up here and must be assigned beforehand.
        overheadJoint = transform.Find("jiaobanji_00/jiaobanji_01/jiaobanji_02");
        standbyEffect.gameObject.SetActive(true);
        poweronEffect.gameObject.SetActive(false);
    }

    public void SwitchAnimator(bool state)
    {
        animator.enabled = state;
    }

    public void StartMainAnimation()
    {
        animator.SetTrigger("StartStir");
    }

    public void Reset()
    {
        animator.SetTrigger("Reset");
        // Clearing triggers that were set but not yet consumed keeps them from firing after the
        // reset.
        animator.ResetTrigger("RaiseTop");
        animator.ResetTrigger("LowerTop");
        animator.ResetTrigger("PressButton");
        SetIsPressedDown(false);
        SetIsStirFinished(false);

    }

    public void SwitchModelOverhead(bool state)
    {
        // Each call only sets a trigger; Reset clears any that are still pending.
        if (state)
            animator.SetTrigger("RaiseTop");
        else
            animator.SetTrigger("LowerTop");
    }

    public void SetStartMixing()
    {
        animator.SetTrigger("PressButton");
    }

    public void SetIsPressedDown(bool state)
    {
        animator.SetBool("IsPressedDown", state);
        // Without a mixingEffect only the animator bool changes, and the standby and power-on
        // objects keep their state.
        if (mixingEffect != null)
        {
            if (state)
            {
                mixingEffect.Play();
                standbyEffect.gameObject.SetActive(false);
                poweronEffect.gameObject.SetActive(true);
            }          
            else
            {
                mixingEffect.Stop();
                standbyEffect.gameObject.SetActive(true);
                poweronEffect.gameObject.SetActive(false);
            }          
        }
    }

    public void SetIsStirFinished(bool state)
    {
        animator.SetBool("IsStirFinished", state);
    }

    public void SetStirMode()
    {
        stirHead.gameObject.SetActive(true);
        cutHead.gameObject.SetActive(false);
    }

    public void SetCutMode()
    {
        stirHead.gameObject.SetActive(false);
        cutHead.gameObject.SetActive(true);
    }

}
