/*
 * Fades the fluid material's "_alpha" from 1 to 0 as progress rises, and destroys the fluid at 1.
 */
using DG.Tweening;
using UnityEngine;

public class MangGuoMuSiFreezeProgress : MonoBehaviour, IBakeProgress
{
    public Renderer fluid;
    public void BakeProgress(float progress)
    {
        fluid.material.SetFloat("_alpha", 1 - progress);
        if (progress >= 1)
            Destroy(fluid.gameObject);
    }
}
