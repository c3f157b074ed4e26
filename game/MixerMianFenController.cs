/*
 * A slide-triggered animation that also plays a sound effect. It shows its effect 0.2 seconds
 * after starting and marks itself finished about 2.2 seconds in; EndAnimation sets the animator's
 * IsPourFinished flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DraveTia;

public class MixerMianFenController : MixerModelAnimationController
{
    public string effectSoundKey = "TY00_08";
    // Use this for initialization
    void Awake()
    {
        // The base Awake is not virtual, so only this call hides the effect and clears both flags.
        base.Awake();
        effect.localPosition = new Vector3(-0.132f, 0.194f, -0.021f);
        effect.localEulerAngles = new Vector3(-56, -100, 6);
    }

    public override void StartAnimation()
    {
        StartCoroutine(StartAnimationCoroutine());
        DraveTia.AudioManager.Play("audio/sfx/" + effectSoundKey, AudioPlayMode.Multiple, false, 0.8f);      
    }

    public IEnumerator StartAnimationCoroutine()
    {
        hasAnimationStarted = true;
        SetBool("IsPourFinished", false);
        // Runs before the first yield, so the base steps (collider off, trigger, tweens) happen in
        // the same frame as StartCoroutine.
        base.StartAnimation();
        yield return new WaitForSeconds(0.2f);
        effect.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        hasAnimationFinished = true;
    }

 

    public override void EndAnimation()
    {
        SetBool("IsPourFinished", true);
    }
}
