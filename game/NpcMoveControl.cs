/*
 * Holds an NPC's state and Animator, and both movement methods have empty bodies.
 */
using DG.Tweening;
using UnityEngine;
public class NpcMoveControl : MonoBehaviour
{
    public NpcState curState;

    public Animator charAnimator;

    public void MoveToTarget(Transform posMessage, int seatID,Transform endTransform)
    {
    }

    public void MoveToLeave()
    {
    }
}
