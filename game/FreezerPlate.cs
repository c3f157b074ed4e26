/*
 * Moves the plate between the local position recorded at Start and outLocalPos. A positive
 * duration tweens the move, and zero or less snaps it.
 */
using DG.Tweening;
using UnityEngine;

public class FreezerPlate : MonoBehaviour
{
    public GameObject tour;
    [SerializeField] private Vector3 outLocalPos;
    private Vector3 inLocalPos;

    private void Start()
    {
        inLocalPos = transform.localPosition;
    }

    public void MoveOut(float duration)
    {
        // Cancels any running tween first, so two moves never fight.
        transform.DOKill();
        if (duration > 0)
            transform.DOLocalMove(outLocalPos, duration);
        else
            transform.localPosition = outLocalPos;
    }

    public void MoveIn(float duration)
    {
        transform.DOKill();
        if (duration > 0)
            transform.DOLocalMove(inLocalPos, duration);
        else
            transform.localPosition = inLocalPos;
    }
}
