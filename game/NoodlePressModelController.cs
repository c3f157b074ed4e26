/*
 * Wraps the Animator on the same object so callers can send triggers and turn it on or off. Reset
 * re-enables the Animator before firing its Reset trigger. OnAnimationFinished forwards to
 * NoodlePressSubController.instance, which must exist when it runs.
 */
using UnityEngine;

public class NoodlePressModelController : MonoBehaviour
{
    public Animator animator;

    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public void SendAnimationTrigger(string trigger)
    {
        animator.SetTrigger(trigger);
    }

    public void SwitchAnimator(bool state)
    {
        animator.enabled = state;
    }

    public void OnAnimationFinished()
    {
        Debug.Log("OnAnimationFinished is called");
        NoodlePressSubController.instance.OnAnimationFinished();
    }

    public void Reset()
    {
        Debug.Log("Reset animation");
        SwitchAnimator(true);
        animator.SetTrigger("Reset");
    }
}
