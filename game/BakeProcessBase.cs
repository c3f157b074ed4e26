/*
 * Base for baking-step components tagged as running before or after baking; FindByPlace returns
 * the first such component on a GameObject whose place matches, or null if none does.
 */
using UnityEngine;
using DG.Tweening;

public abstract class BakeProcessBase : MonoBehaviour
{
    public enum ProcessPlace
    {
        Pre,
        Post
    }

    public ProcessPlace place;

    [System.Diagnostics.DebuggerBrowsableAttribute( System.Diagnostics.DebuggerBrowsableState.Never )]
    private bool complete = false;

    public bool Complete
    {
        get
        {
            return complete;
        }
        // Only subclasses can set this; outside code can only read it.
        protected set
        {
            complete = value;
        }
    }

    public abstract void StartProcess();

    public static BakeProcessBase FindByPlace(GameObject go, ProcessPlace place)
    {
        var comps = go.GetComponents<BakeProcessBase>();

        foreach (BakeProcessBase comp in comps)
        {
            if (comp.place == place)
            {
                return comp;
            }
        }

        return null;
    }
}
