/*
 * Shows how full a bowl is by moving and scaling a content surface between a lowest and a highest
 * marker transform, either tweened with DOTween or set at once, with particle and sound effects
 * for filling and completion. Start snaps the surface to the lowest marker, and both Fill
 * overloads interpolate position and scale by level.
 */
using DG.Tweening;
using UnityEngine;

public class Bowl : MonoBehaviour, IBowl
{
    [SerializeField]
    protected Transform[] fillPositions;

    [SerializeField]
    protected GameObject contentSurface;

    [SerializeField]
    protected Transform lowestLevel;

    [SerializeField]
    protected Transform highestLevel;

    [SerializeField]
    protected ParticleSystem fillFx;

    [SerializeField]
    protected ParticleSystem completeFx;

    // Use this for initialization
    protected virtual void Start()
    {
        contentSurface.transform.position = lowestLevel.position;
        contentSurface.transform.localScale = lowestLevel.localScale;
    }

    public virtual void Fill(float level, float duration)
    {
        if (fillFx != null)
            fillFx.Play(true);

        // Vector3.Lerp clamps level to 0..1, so 0.5 places the surface halfway between the
        // markers.
        Vector3 targetPosition = Vector3.Lerp(lowestLevel.position, highestLevel.position, level);
        Vector3 targetScale = Vector3.Lerp(lowestLevel.localScale, highestLevel.localScale, level);

        // Killing running tweens first keeps a new fill from fighting an unfinished one; stopping
        // fillFx is tied to the scale tween alone.
        contentSurface.transform.DOKill();
        contentSurface.transform.DOMove(targetPosition, duration);
        contentSurface.transform.DOScale(targetScale, duration).OnComplete(() => {
            if (fillFx != null)
                fillFx.Stop(true);
        });
    }

    public virtual void Fill(float level)
    {
        Vector3 targetPosition = Vector3.Lerp(lowestLevel.position, highestLevel.position, level);
        Vector3 targetScale = Vector3.Lerp(lowestLevel.localScale, highestLevel.localScale, level);

        contentSurface.transform.position = targetPosition;
        contentSurface.transform.localScale = targetScale;
    }

    public virtual void CompletePresentation()
    {
        DraveTia.AudioManager.Play("audio/sfx/TY00_02", DraveTia.AudioPlayMode.Multiple);
        completeFx.Play(true);
    }

    public Transform GetFillPosition(int index)
    {
        return fillPositions[index];
    }
}
