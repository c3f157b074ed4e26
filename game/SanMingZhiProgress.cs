/*
 * Eases progress with OutSine and uses the result to grow the toast's height while shrinking the
 * dough; at 0.5 these are about 0.71 and 0.29.
 */
using DG.Tweening;
using UnityEngine;

public class SanMingZhiProgress:MonoBehaviour, IBakeProgress
{
    public Transform dough;
    public Transform tusi;

    public void BakeProgress(float progress)
    {
        var a = DOVirtual.EasedValue(0, 1, progress, Ease.OutSine );
        tusi.localScale = new Vector3(1, a, 1);
        dough.localScale = new Vector3(1-a,1-a,1-a);
    }
}
