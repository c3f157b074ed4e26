/*
 * Eases progress with OutSine and writes it to each listed object's _Degree shader value. It also
 * sets the object's height to that value times targetScale and keeps width and depth, so at
 * progress 1 the height equals targetScale.
 */
using DG.Tweening;
using UnityEngine;

public class TianTianQuanBakeProgress : MonoBehaviour,IBakeProgress
{
    public Transform[] dounuts;

    [SerializeField] private float targetScale;
    public void BakeProgress( float progress)
    {
        var a = DOVirtual.EasedValue(0,1,progress,Ease.OutSine );
        foreach (var item in dounuts)
        {
            item.GetComponent<Renderer>().material.SetFloat("_Degree",a);
            item.transform.localScale = new Vector3(item.transform.localScale.x, a * targetScale, item.transform.localScale.z);
        }
    }
}
