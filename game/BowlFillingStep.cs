/*
 * A bowl-filling step that passes the bowl and the drag plane on to child components, then counts
 * its ICondiment children down to completion. StartOperation enables dragging on each piece and
 * subscribes to its OnComplete. Each completion unsubscribes and lowers the remaining count.
 */
using System;
using UnityEngine;

/// <summary>
/// 装碗步骤：把碗和拖拽平面交给子物体上的食材；开始后食材可以拖动，所有食材（ICondiment）完成后步骤结束
/// </summary>
public class BowlFillingStep : MonoBehaviour, IGeneralOperation, IBowlFiller, IPlaneDragging
{
    private int leftCount;

    public bool OperationCompleted { get; private set; }

    // 根节点上的组件由舞台控制器直接设置，这里只转给子物体
    public void SetBowl(IBowl bowl)
    {
        foreach (IBowlFiller filler in GetComponentsInChildren<IBowlFiller>(true))
        {
            // This skips components on this object, which GetComponentsInChildren includes;
            // calling back into itself would recurse without end.
            if ((filler as Component).gameObject != gameObject)
                filler.SetBowl(bowl);
        }
    }

    public void SetDraggingPlane(Transform plane)
    {
        foreach (IPlaneDragging dragging in GetComponentsInChildren<IPlaneDragging>(true))
        {
            if ((dragging as Component).gameObject != gameObject)
                dragging.SetDraggingPlane(plane);
        }
    }

    public void StartOperation()
    {
        ICondiment[] pieces = GetComponentsInChildren<ICondiment>(true);
        leftCount = pieces.Length;
        // With no pieces, the step completes at once.
        OperationCompleted = leftCount == 0;
        foreach (ICondiment piece in pieces)
        {
            piece.CanDrag = true;
            piece.OnComplete += OnPieceComplete;
        }
    }

    private void OnPieceComplete(object sender, EventArgs e)
    {
        (sender as ICondiment).OnComplete -= OnPieceComplete;
        if (--leftCount == 0)
            OperationCompleted = true;
    }
}
