using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What is a flow?
/// Flow is something like a queue, but a lot more flexible. Flow can contain Monoflow or Normal flow or both.
/// The need of this flow system occured when I was trying to implement Normal flow wich uses IEnumerator which is very buggy and hard to control.
/// For example if we want to skip half of a step, we will have to code a lot more, but here
/// there is a simple abstraction, which makes it more easier to debug, and understand
/// </summary>
public class FlowContainer : MonoFlow
{
    public bool autoFillFlows;
    public GameObject flowItemsContainer;

    /// <summary>
    /// Ordered steps. CurrentIndex is -1 until Execute and then points at the running step.
    /// </summary>
    protected List<IFlow> list = new List<IFlow>();
    protected bool started;
    protected GameObject[] flowData;

    public int CurrentIndex { get; protected set; } = -1;

    public IFlow CurrentFlow
    {
        get
        {
            if (CurrentIndex >= 0 && CurrentIndex < list.Count)
                return list[CurrentIndex];
            return null;
        }
    }

    protected override void Awake()
    {
        base.Awake();

        // Flows found on flowItemsContainer are appended in GetComponents order.
        if (autoFillFlows && flowItemsContainer != null)
        {
            IFlow[] flows = flowItemsContainer.GetComponents<IFlow>();
            foreach (var item in flows)
                AddFlow(item);
        }
    }

    public override void CleanUp()
    {
        base.CleanUp();
        CurrentIndex = -1;
        started = false;
    }

    public override void Execute()
    {
        // An empty container finishes at once and never sets started, so Update does nothing.
        if (list.Count == 0)
            Done = true;
        else
        {
            started = true;
            NextFlow();
        }
    }

    #region - Methods -

    /// <summary>
    /// Add a flow into list. by default it will be added into right most position of the container
    /// However, if insertion is needed, in any position, a IFlow object and the index can be provided
    /// </summary>
    /// <param name="flow">A class that implements IFlow</param>
    /// <param name="index">Index is the position where to insert at</param>
    public void AddFlow(IFlow flow, int index = -1)
    {
        // Any index past the end appends. An insert at or before the running step is dropped.
        if (index == -1 || index >= list.Count)
            list.Add(flow);
        else if (CanModify(index))
            list.Insert(index, flow);
    }

    /// <summary>
    /// Removes a flow from list. the index can only be changed if the current-index is less than that index
    /// The first item will always be ignored if it completes execution when trying to remove. Because it cannot be undone/redone. So
    /// there needs to be some kind of checking and these methods support it
    /// </summary>
    /// <param name="flow"></param>
    public void RemoveFlow(IFlow flow)
    {
        int index = list.IndexOf(flow);
        RemoveFlowAt(index);
    }

    /// <summary>
    /// Removes a flow from list. the index can only be changed if the current-index is less than that index
    /// </summary>
    /// <param name="index"></param>
    public void RemoveFlowAt(int index)
    {
        // A flow not in the list gives IndexOf -1 and is ignored.
        if (index < 0) return;

        if (CanModify(index))
            list.RemoveAt(index);
    }

    /// <summary>
    /// True only for positions after the running step. Before start CurrentIndex is -1, so every
    /// index from 0 qualifies, and an unknown flow (-1) never does.
    /// </summary>
    public bool CanModify(int index)
    {
        // We can modify the flows if we did not start yet
        // or starting index is less than the index value that was passed to this method
        return CurrentIndex < index;
    }

    public bool CanModify(IFlow flow)
    {
        int index = list.IndexOf(flow);
        return CanModify(index);
    }

    protected virtual void Update()
    {
        if (Done) return;
        if (!started) return;

        // A step that finishes inside its own Execute is only noticed on the next Update, so at
        // most one step completes per frame.
        IFlow now = list[CurrentIndex];
        if (now is IFlowUpdate)
            (now as IFlowUpdate).FlowUpdate();

        if (now.Done)
        {
            // Finishing the last step marks this container Done, which lets an enclosing container
            // advance.
            if (CurrentIndex == list.Count - 1)
                Done = true;
            else
                NextFlow();
        }
    }

    protected void NextFlow()
    {
        if (CurrentIndex >= 0)
        {
            // clean up
            IFlow now = list[CurrentIndex];

            // A null output keeps the earlier data, so data passes over steps that produce none.
            if (now is IFlowIO)
            {
                GameObject[] d = (now as IFlowIO).Output();
                if (d != null)
                    flowData = d;
            }
            // CleanUp comes after Output is read, so a step can still report its result.
            now.CleanUp();
        }

        // A next step always exists here: Execute rejects an empty list and Update stops at the
        // last index.
        CurrentIndex++;
        IFlow nxt = list[CurrentIndex];
        if (nxt is IFlowIO)
            (nxt as IFlowIO).Input(flowData);

        nxt.Execute();
    }
    #endregion
}
