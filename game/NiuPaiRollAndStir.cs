/*
 * StartCooking tweens the material's "_Degree" float to 1 over five seconds, starts a tour hint
 * and enables input. After that, each mouse press that hits the collider triggers "roll", stops
 * the tour and starts a one-second cooldown that ignores further presses. Roll triggers the same
 * animation with no cooldown.
 */
using UnityEngine;
using XLua;
using DG.Tweening;

public class NiuPaiRollAndStir : MonoBehaviour, IStirfryUnmovableIngredient, IIngredientRollable
{
    [SerializeField] new Collider collider;
    [SerializeField] Renderer rend;
    [SerializeField] TourObj tour;

    Animator anim;

    bool started;
    SimpleTimer cooldown = new SimpleTimer(SimpleTimer.SimpleTimerMode.Timeout);
    Talmenix.Uno.MouseSlideDetector msd = new Talmenix.Uno.MouseSlideDetector();


    public void StartCooking()
    {
        anim = GetComponent<Animator>();
        rend.material.DOFloat(1f, "_Degree", 5f);
        tour.StartTour();
        started = true;
    }


	void Update ()
    {
        // The timer advances before the started check, so a running cooldown keeps counting
        // whether or not cooking has begun.
        cooldown.Update();
        if (!started) return;

        if (Input.GetMouseButtonDown (0) && FFU.DoRaycastFromMouseAll (collider, Physics.DefaultRaycastLayers) && !cooldown.IsRunning) {
            anim.SetTrigger ("roll");
            cooldown.Start(1f);
            tour.StopTour();
        }
	}

    public void Roll() {
        anim.SetTrigger("roll");
    }
}
