/*
 * Moves a doughnut with DOTween: it turns and moves onto a dip pose, bobs down by dipDepth and
 * back, then snaps into a plate slot. The two Yield methods return waits that a coroutine can
 * yield on.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 甜甜圈: 拖入碗中蘸糖浆, 再拖到成品盘的格子里
/// </summary>
public class DoughDounut : IngredientDragDropArea
{
    // 蘸的深度
    public float dipDepth = 0.03f;

    public CustomYieldInstruction MoveToDipPositionYield(Transform dipPosition)
    {
        transform.DOKill();
        transform.DORotate(dipPosition.eulerAngles, 0.5f);
        return transform.DOMove(dipPosition.position, 0.5f).WaitForCompletion();
    }

    public CustomYieldInstruction DoDipActionYield()
    {
        Vector3 pos = transform.position;
        // With the default dipDepth of 0.03, the piece moves 0.03 down in 0.4 s and then back to
        // the captured start in 0.4 s.
        Sequence s = DOTween.Sequence();
        s.Append(transform.DOMove(pos + Vector3.down * dipDepth, 0.4f));
        s.Append(transform.DOMove(pos, 0.4f));
        return s.WaitForCompletion();
    }

    // 第 index 个格子
    public void PlaceToProductPlate(Transform plate, int index)
    {
        transform.DOKill();
        // DOKill stops tweens that would keep moving it, and parenting with worldPositionStays
        // false plus the resets puts it exactly on the slot's origin.
        transform.SetParent(plate.GetChild(index), false);
        transform.localPosition = Vector3.zero;
        transform.localRotation = Quaternion.identity;
    }
}
