/*
 * Adds Animator playback to the base condiment's drag flow by installing callbacks in Start.
 * Entering the zone plays the pour state. Putting back and flying off both cross-fade to the
 * put-back state over 0.3 seconds, then defer to the base class's default functions, returning the
 * fly-off result.
 */
using System;
using UnityEngine;

/// <summary>
/// 高级调料（在触摸完成时播放一个动画）的基类
/// </summary>
public class CondimentV2Animation : CondimentV2Base
{
	public Animator anim;                       // 这个调料中目标动画
	public string pourAnimationName = "pour";            // 动画播放的名称
    public string putBackAnimationName = "putback";
      
    protected override void Start ()
    {
        base.Start();

		// PutBackFunction and FlyOffFunction are replaced outright, while CondimentOnPour is added
		// to OnInZone alongside any existing handlers.
		PutBackFunction = CondimentPutBack;         
        OnInZone += CondimentOnPour;
        FlyOffFunction = CondimentFlyOff;
    }

    private void CondimentOnPour(object sender,System.EventArgs e)
    {
        anim.Play(pourAnimationName);
    }

    private void CondimentPutBack(CondimentV2Base condiment, Vector3 origin)
    {
        anim.CrossFade(putBackAnimationName, 0.3f);
		CondimentV2Base.DefaultPutBackFunction(condiment, origin);
    }

    private float CondimentFlyOff(CondimentV2Base condiment, Vector3 target)
    {
        anim.CrossFade(putBackAnimationName, 0.3f);
		return CondimentV2Base.DefaultFlyOffFunction(condiment, target);
    }
}
