/*
 * Plays an Animator state whenever the watched notification's data equals one of `dataList`'s
 * trigger names. It can optionally start hidden and appear on its first matching trigger.
 */
using UnityEngine;

public class PropAnimator : MonoBehaviour {

    public AnimationTriggers[] dataList;
    private Animator anim;
    public bool deActivateOnAwake;

    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();
        // Subscribes before any deactivation, so the handler is registered even while the object
        // starts hidden.
        GNotify.GAME.Watch("交互动画", OnAnimSyncNotification, false);
        if (deActivateOnAwake)
        {
            gameObject.SetActive(false);
        }
	}

    private void OnAnimSyncNotification(DraveTia.Event.Notifier.Args args)
    {
        foreach (var item in dataList)
        {
            if (args.data.Equals(item.triggerName))
            {
                if (deActivateOnAwake)
                {
                    gameObject.SetActive(true);
                }
                anim.Play(item.stateFullName);
                // Only the first matching entry plays.
                break;
            }
        }
    }
}

/// <summary>
/// Pairs a notification data string with the full Animator state name to play.
/// </summary>
[System.Serializable]
public class AnimationTriggers
{
    public string triggerName;
    public string stateFullName;
}
