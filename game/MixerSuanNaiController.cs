/*
 * Plays a pouring animation. StartAnimation launches a coroutine and a sound. The coroutine clears
 * IsPourFinished, runs the base start, shows the effect after 0.2 s and marks the animation
 * finished about 2.2 s after starting. EndAnimation sets IsPourFinished.
 */
using UnityEngine;
using System.Collections;

public class MixerSuanNaiController : MixerModelAnimationController
{
    public string effectSoundKey = "TY00_08";

    // Use this for initialization
    void Awake()
    {
        base.Awake();
    }

    public override void StartAnimation()
    {
        base.StartCoroutine(this.StartAnimationCoroutine());
        DraveTia.AudioManager.Play(string.Format("audio/sfx/{0}", this.effectSoundKey), DraveTia.AudioPlayMode.Multiple, false, 0.8f);
    }

    public IEnumerator StartAnimationCoroutine()
    {
        this.hasAnimationStarted = true;
        this.SetBool("IsPourFinished", false);
        // Calls the base version, not this override, so it does not recurse.
        base.StartAnimation();
        yield return new WaitForSeconds(0.2f);
        this.effect.gameObject.SetActive(true);
        yield return new WaitForSeconds(2f);
        this.hasAnimationFinished = true;
    }

    public override void EndAnimation()
    {
        this.SetBool("IsPourFinished", true);
    }
}
