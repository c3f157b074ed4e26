/*
 * Applies progress linearly: each listed object scales evenly from full size at 0 down to zero at
 * 1, and rend's _Degree is set to progress.
 */
using DG.Tweening;
using UnityEngine;

public class YangCongtangProgress : MonoBehaviour, IBakeProgress
{
    [SerializeField]
    private Renderer rend;

    public GameObject[] thingsToShrink;

    public void BakeProgress(float progress)
    {
        foreach (var ttsh in thingsToShrink)
        {
            ttsh.transform.localScale = (1 - progress) * Vector3.one;
            rend.material.SetFloat("_Degree", progress);
        }
    }
}
