/*
 * Listens for the 交互动画 event on GAME from Start until destroy and fires the named Animator trigger
 * on the sender.
 */
using UnityEngine;
using static DraveTia.Event.Notifier;

public class GlobalPropAnim : MonoBehaviour
{
    #region Start

    private void Start()
    {
        GNotify.GAME.Watch("交互动画", PlayObjectTAnimator, false);
    }

    private void OnDestroy()
    {
        GNotify.GAME.Unwatch("交互动画", PlayObjectTAnimator);
    }

    public void PlayObjectTAnimator(Args send)
    {
        var target = send.sender as GameObject;
        var name = send.data as string;

        // The sender must be a GameObject with an Animator, and the data the trigger name.
        var anim = target.GetComponent<Animator>();
        anim.SetTrigger(name);
    }

    /// <summary>
    /// Same body as PlayObjectTAnimator, but not registered here.
    /// </summary>
    public void PlayObjectPAnimator(Args send)
    {
        var target = send.sender as GameObject;
        var name = send.data as string;
        var anim = target.GetComponent<Animator>();
        anim.SetTrigger(name);
    }
    #endregion
}
