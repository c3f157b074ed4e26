/*
 * Slides an object between its scene position and that position plus startOffset with DOTween, and
 * rocks it with a short shake. Awake records the scene position as origin and parks the object at
 * the offset. MoveIn and MoveOut each snap to their start point, kill any running move, tween for
 * 0.5 seconds and set MovementCompleted when it ends.
 */
using DG.Tweening;
using DraveTia;
using System;
using UnityEngine;

public class DoughIngredientContainer : MonoBehaviour
{
    public bool IsOut { get; private set; }

    public Vector3 startOffset;
    public bool MovementCompleted { get; private set; }
    public string soundKey;
    private Vector3 origin;
    private Tween shakeTween;
    private Tween moveTween;

    private void Awake()
    {
        this.origin = base.transform.position;
        base.transform.position += this.startOffset;
        this.IsOut = true;
    }

    public void MoveIn()
    {
        this.IsOut = false;
        this.MovementCompleted = false;
        // Snapping first makes each MoveIn run the full path even if a MoveOut was still moving.
        base.transform.position = this.origin + this.startOffset;
        if (this.moveTween != null)
        {
            this.moveTween.Kill(false);
        }
        this.moveTween = base.transform.DOMove(this.origin, 0.5f, false).OnComplete<Tweener>(delegate {
            this.MovementCompleted = true;
        });
        if (!string.IsNullOrEmpty(this.soundKey))
        {
            AudioManager.Play("audio/voice/$/" + this.soundKey, false);
        }
        AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple, false);
    }

    public void MoveOut()
    {
        this.MovementCompleted = false;
        base.transform.position = this.origin;
        if (this.moveTween != null)
        {
            this.moveTween.Kill(false);
        }
        this.moveTween = base.transform.DOMove(this.origin + this.startOffset, 0.5f, false).OnComplete<Tweener>(delegate {
            this.MovementCompleted = true;
            // IsOut turns true only once the outward tween ends, while MoveIn clears it at once.
            this.IsOut = true;
        });
        AudioManager.Play("audio/sfx/TY00_06", AudioPlayMode.Multiple, false);
    }

    public void Shake(Vector3 direction)
    {
        if (this.shakeTween != null)
        {
            this.shakeTween.Kill(false);
        }
        Sequence sequence = DOTween.Sequence();
        this.shakeTween = sequence;
        // Normalizing makes the tilt 5 degrees whatever the input length, e.g. (0,0,3) becomes
        // (0,0,1), so the targets alternate between +5 and -5 on Z.
        direction.Normalize();
        sequence.Append(base.transform.DORotate(direction * 5f, 0.1f));
        sequence.Append(base.transform.DORotate((-direction) * 5f, 0.2f));
        sequence.Append(base.transform.DORotate(direction * 5f, 0.2f));
        sequence.Append(base.transform.DORotate((-direction) * 5f, 0.2f));
        // The 0.8-second sequence ends at zero rotation, whatever the rotation was before.
        sequence.Append(base.transform.DORotate(Vector3.zero, 0.1f));
    }
}
