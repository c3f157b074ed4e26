/*
 * StartStep starts a tour hint and enables input. Each mouse press on this object then plays the
 * "tap" animation, suppresses the hint, plays a sound and starts a 0.3 s timer that ignores
 * presses until it ends. Complete stops the timer, ends input, plays a sound, raises OnEggBroken
 * and stops the tour.
 */
using System;
using Talmenix.Uno;
using DraveTia;
using UnityEngine;
using XLua;

public class StirFryEggBreaking : MonoBehaviour
{
    public event EventHandler OnEggBroken;

    [SerializeField] TourObj tourObj;

    Animator anim;
    bool started;
    SimpleTimer timer = new SimpleTimer(SimpleTimer.SimpleTimerMode.Timeout);

    public void StartStep()
    {
        tourObj.StartTour();
        started = true;
    }

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    void Complete()
    {
        timer.Stop(true);
        started = false;
        AudioManager.Play("audio/sfx/CJ08_02");
        if (OnEggBroken != null)
           OnEggBroken(this, EventArgs.Empty);
        tourObj.StopTour();
    }

    void Update()
    {
        timer.Update();

        if (started) {
            if (timer.IsRunning) return;

            if (Input.GetMouseButtonDown(0) && FFU.DoRaycastFromMouseAll(gameObject, Physics.DefaultRaycastLayers)) {
                anim.SetTrigger("tap");
                tourObj.Suppress();
                timer.Start(0.3f);

                AudioManager.Play("audio/sfx/CJ08_01");
            }
        }
    }
}
