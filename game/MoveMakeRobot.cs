/*
 * Calls _completeAction once after delayTime seconds via a DOTween sequence; any movement is left
 * to the callback.
 */
using DG.Tweening;
using UnityEngine;

public class MoveMakeRobot : KSingleton<MoveMakeRobot>
{
    public void MoveToTarget(GameObject target, Vector3 endPos,float delayTime ,System.Action _completeAction)
    {
        Sequence sequence = DOTween.Sequence();
        sequence.AppendInterval(delayTime);
        sequence.AppendCallback(() =>
        {
            _completeAction();
        });
    }
}
