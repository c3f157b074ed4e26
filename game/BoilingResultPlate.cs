/*
 * Parents a plate under the stage's dishTrans one unit to the side, then slides it to the local
 * origin or back out with half-second tweens.
 */
using DG.Tweening;
using UnityEngine;

public class BoilingResultPlate : MonoBehaviour
{
    private BoilingStageController ctrl;

    [XLua.BlackList]
    public void Init(BoilingStageController controller)
    {
        ctrl = controller;
        transform.SetParent(ctrl.dishTrans, false);
        transform.localPosition = new Vector3(1, 0, 0);
    }

    [XLua.BlackList]
    public void MoveIn()
    {
        transform.DOLocalMove(Vector3.zero, 0.5f).WaitForCompletion();
    }

    [XLua.BlackList]
    public void MoveOut()
    {
        transform.DOLocalMove(new Vector3(1, 0, 0), 0.5f).WaitForCompletion();
    }
}
