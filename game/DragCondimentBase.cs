/*
 * Base for draggable condiments that forwards drag start, pour and completion to listeners through
 * events. It also holds the pour target that subclasses tween to.
 */
using System;
using DG.Tweening;
using UnityEngine;
using XLua;

[Hotfix]
public class DragCondimentBase : BaseDrag, ICondiment, ICondimentPour
{
    #region add event interface

    public event EventHandler OnPour;

    public event EventHandler OnComplete;

    public event EventHandler OnDragStart;

    #endregion

    public bool CanDrag
    {
        get { return isCanDrag; }
        set { isCanDrag = value; }
    }

    //倒入位置
    protected Vector3 pourPos;

    public override void DragBegin(GameObject obj)
    {
        base.DragBegin(obj);
        if (OnDragStart != null)
        {
            // Raised after BaseDrag's own DragBegin handling.
            OnDragStart(this, EventArgs.Empty);
        }
    }

    public void SetPourPosition(Vector3 pos)
    {
        pourPos = pos;
    }

    public void OperationComplete()
    {
        if (OnComplete != null)
        {
            OnComplete(this, EventArgs.Empty);
        }
    }

    public void Pour()
    {
        if (OnPour != null)
        {
            OnPour(this, EventArgs.Empty);
        }
    }
}
