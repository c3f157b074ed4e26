/*
 * Runs a spin-to-freeze minigame on an animated freezer. While the Animator bool "running" is set,
 * each Rotates event from the spin detector raises a speed value in 0..1 and adds freeze time
 * weighted by that speed, which sets Progress in 0..1. Update feeds Progress to the particle
 * effect and the indicator, lowers the speed once no spin has arrived for animSlowDownDelay
 * seconds, and at Progress 1 clears "running" and turns the detector and tour off. SetRunning does
 * nothing while "isOpen" is set, so Close must come before it.
 */
using System;
using UnityEngine;

public class Freezer : MonoBehaviour
{
    public float freezeTime;
    [SerializeField] private FreezerIndicator indicator;
    [SerializeField] private SpinGestureDetection spinDetector;
    [SerializeField] private TourObj spinTour;
    [SerializeField] private float animSlowDownDelay;
    [SerializeField] private float animLerpSpeed;
    [SerializeField] private ParticleSystem runningFx;
    [SerializeField] private Transform platePoint;
    public FreezerPlate plate;
    [SerializeField] private ParticleSystem openFx;
    [SerializeField] private ParticleSystem freezeFx;
    [SerializeField] private AudioSource runngingSfx;
    public float Progress { get; private set; }
    private Animator anim;
    /// <summary>
    /// Seconds of freezing so far, weighted by speed and clamped to [0, freezeTime].
    /// </summary>
    private float currentFreezeTime;
    /// <summary>
    /// Seconds since the last Rotates event; each event resets it to zero.
    /// </summary>
    private float currentSlowDownTime;
    private float currentSpeed;

    private void Awake()
    {
        anim = GetComponent<Animator>();
        // Kept disabled until SetRunning enables it.
        spinDetector.enabled = false;
        spinDetector.Rotates += SpinDetector_Rotates;
    }

    private void SpinDetector_Rotates(object sender, SpinEventArgs e)
    {
        spinTour.Suppress();

        //旋转目标
        currentSpeed = Mathf.Clamp01(currentSpeed + Time.deltaTime * animLerpSpeed);
        // With animLerpSpeed 2 at 60 fps (deltaTime about 0.0167), each spinning frame adds about
        // 0.033, so full speed takes about 30 frames.
        anim.SetFloat("runSpeed", currentSpeed);
        // At full speed, freezeTime seconds of spinning reach Progress 1. At half speed it takes
        // twice as long.
        currentFreezeTime = Mathf.Clamp(currentFreezeTime + Time.deltaTime * currentSpeed, 0, freezeTime);
        Progress = currentFreezeTime / freezeTime;
        currentSlowDownTime = 0f;

        //开始播放冰冻特效
        if (!runningFx.isPlaying)
            runningFx.Play(true);

        if (!runngingSfx.isPlaying)
            runngingSfx.Play();
    }

    public void Open(bool animation = true)
    {
        anim.SetBool("isOpen", true);
        if (!animation)
            anim.Play("开门", 0, 1);
        else
        {
            anim.Play("开门");
            DraveTia.AudioManager.Play("audio/sfx/CJ21_06_03");
        }

        if (runningFx.isPlaying)
            runningFx.Stop(true);

        // openFx plays only on an animated open after the freeze is nearly done.
        if(animation && Progress >= 0.9f)
            openFx.Play(true);
    }

    public void Close()
    {
        anim.SetBool("isOpen", false);

        if (runningFx.isPlaying)
            runningFx.Stop(true);
        DraveTia.AudioManager.Play("audio/sfx/CJ21_06_01",false,0.3f);
    }

    public void SetRunning(bool running)
    {
        // Starting is refused while the door is open.
        if (anim.GetBool("isOpen"))
            return;

        anim.SetBool("running", running);
        anim.SetFloat("runSpeed", 0);

        spinDetector.enabled = running;
        spinTour.StartTour();
        freezeFx.Play(true);
    }

    public void Update()
    {
        if(anim.GetBool("running"))
        {
            // Restarts the simulation each frame and advances it to time Progress, so the effect
            // follows the freeze rather than playing on its own.
            freezeFx.Simulate(Progress, true, true);
            indicator.SetProgress(Progress);

            currentSlowDownTime += Time.deltaTime;
            // For example, with a delay of 0.5, half a second without a spin starts lowering the
            // speed by deltaTime × animLerpSpeed each frame until the next spin.
            if(currentSlowDownTime >= animSlowDownDelay)
            {
                runningFx.Stop();
                currentSpeed = Mathf.Clamp01(currentSpeed - Time.deltaTime * animLerpSpeed);
                anim.SetFloat("runSpeed", currentSpeed);
            }
            // Clearing "running" also stops all of this per-frame work on later frames.
            if (Progress >= 1)
            {
                anim.SetBool("running", false);
                // Calls the detector's pointer-up handler with no event data before disabling it.
                spinDetector.OnPointerUp(null);
                spinDetector.enabled = false;

                spinTour.StopTour();
            }
        }
    }
}
