/*
 * Turns an animator trigger into a numbered animation sequence. Update consumes a set step trigger
 * and plays the next stepN state from its start, and when that animation reaches its end,
 * CurrentStep advances.
 */
using UnityEngine;

/// <summary>
/// 三明治面团: 收到 "step" 触发后播放 step1..step3 动画, 动画播完 CurrentStep 加一
/// </summary>
public class SanMingZhiDough : MonoBehaviour
{
    public int CurrentStep { get; private set; }
    public Animator Animator { get; private set; }
    private bool playing;

    private void Awake()
    {
        Animator = GetComponent<Animator>();
    }

    private void Update()
    {
        if (!playing && Animator.GetBool("step"))
        {
            Animator.ResetTrigger("step");
            // With CurrentStep at 0 this plays step1, and the next trigger plays step2.
            Animator.Play("step" + (CurrentStep + 1), 0, 0f);
            playing = true;
        }
        else if (playing && Animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
        {
            playing = false;
            CurrentStep++;
        }
    }
}
