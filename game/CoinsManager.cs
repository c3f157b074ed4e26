/*
 * Tweens coin transforms with DOTween: Shake spins a transform, and the two DoMoveMonTxt overloads
 * move a world-space coin onto the screen spot of a UI target. The target goes to viewport
 * coordinates through UiCamera, takes the coin's own depth from Camera.main and is turned back
 * into a world point, so the coin lines up with the UI element at its current distance.
 */
using UnityEngine;
using System.Linq;
using DG.Tweening;

public class CoinsManager : KSingleton<CoinsManager>
{

    public Camera UiCamera;
    public RectTransform aimPos;
    /// <param name="tf">Tf.</param>
    /// <param name="durTime">Dur time.</param>
    public void Shake(Transform tf, float durTime, System.Action _complete = null)
    {

        // Tagging the sequence with id 4 lets DOTween calls that take an id find or kill it.
        var s = DOTween.Sequence().SetId(4);
        // Each component is random in 0 to 1, e.g. (0.5, 0.2, 1) gives target angles of (180, 72,
        // 360) degrees.
        Vector3 vc = new Vector3(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f));
        s.Append(tf.DORotate(360 * vc, durTime));
        s.Join(tf.DORotate(-360 * vc, durTime));
        // The callback comes after both joined rotations, so it runs once when durTime has passed;
        // a null callback is skipped.
        s.AppendCallback(()=>{
            if (_complete != null)
                _complete();
        });
    }


    public void DoMoveMonTxt(Transform coinTransform, float delay, System.Action _complete)
    {
        {
            Vector2 aimpos = UiCamera.WorldToViewportPoint(aimPos.position);
            Vector3 coinWorldViewport = Camera.main.WorldToViewportPoint(coinTransform.position);
            // Subtracting 0.01 viewport units on each axis, about 1% of the screen size, puts the
            // coin just below and left of the target.
            Vector3 pos1 = new Vector3(aimpos.x-0.01f, aimpos.y-0.01f, coinWorldViewport.z);
            Vector3 pos = Camera.main.ViewportToWorldPoint(pos1);
            // _complete is called without a null check, so callers must pass one.
            coinTransform.DOMove(pos, 2f).OnComplete(() =>
            {
				_complete();
            });
        }
    }

    /// <summary>
    /// This overload targets the aimPos parameter exactly, not the field, and uses the caller's
    /// duration.
    /// </summary>
    public void DoMoveMonTxt(Transform coinTransform, RectTransform aimPos, float durTime)
    {
        {
            Vector2 aimpos = UiCamera.WorldToViewportPoint(aimPos.position);
                Vector3 coinWorldViewport = Camera.main.WorldToViewportPoint(coinTransform.position);
                Vector3 pos1 = new Vector3(aimpos.x, aimpos.y, coinWorldViewport.z);
                Vector3 pos = Camera.main.ViewportToWorldPoint(pos1);
           // Moves coinTransform to the target.
           coinTransform.DOMove(pos,durTime);
        }
    }
}
