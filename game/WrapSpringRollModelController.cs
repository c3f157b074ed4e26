/*
 * Polls the Animator for the FinalWrap trigger and replays that state from its start. Once the
 * state has run through, it reports completion to WrapSpringRollSubController.
 */
using UnityEngine;

/// <summary>
/// 春卷模型: 管理面皮上的滑动输入, 卷完 (FinalWrap 动画播完) 通知 WrapSpringRollSubController
/// </summary>
public class WrapSpringRollModelController : MonoBehaviour
{
    public SlideInputReceiver[] mianTuanSlideInputDetectors;
    private Animator animator;
    private bool isFinalWrapping;

    private void Awake()
    {
        animator = GetComponent<Animator>();
        foreach (var detector in mianTuanSlideInputDetectors)
        {
            detector.onPointerUpInputReceivedCallBack.AddListener(r => WrapSpringRollSubController.instance.OnWrapSlidePointerUp(r));
        }
    }

    /// <summary>
    /// Unity also calls a method named Reset in the editor when the component is added.
    /// </summary>
    public void Reset()
    {
        isFinalWrapping = false;
        SwitchMianTuanSlideInputDetector(false);
    }

    public void SwitchMianTuanSlideInputDetector(bool state)
    {
        foreach (var detector in mianTuanSlideInputDetectors)
        {
            detector.enabled = state;
        }
    }

    private void Update()
    {
        if (!isFinalWrapping && animator.GetBool("FinalWrap"))
        {
            // The trigger is consumed here so the next frame does not start the wrap again.
            animator.ResetTrigger("FinalWrap");
            animator.Play("FinalWrap", 0, 0f);
            isFinalWrapping = true;
        }
        else if (isFinalWrapping && animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
        {
            // A normalizedTime of 1 means the state has played through once; clearing the flag
            // first means completion is reported only once.
            isFinalWrapping = false;
            WrapSpringRollSubController.instance.OnWrappingCompleted();
        }
    }
}
