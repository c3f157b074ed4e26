/*
 * Rolls the egg when the player clicks it after StartCooking, which also fetches the Animator and
 * sets its "spd" to 2. A one-second timeout timer, ticked every frame, blocks another click roll
 * until it stops running, and Roll does nothing before cooking starts.
 */
using UnityEngine;

public class FryEggRolling : MonoBehaviour, IStirfryUnmovableIngredient, IIngredientRollable
{

    private Animator anim;
    private bool started;
    private SimpleTimer timer = new SimpleTimer(SimpleTimer.SimpleTimerMode.Timeout);

    public void Roll()
    {
        if (!started)
        {
            return;
        }

        anim.SetTrigger("roll" );
    }

    public void StartCooking()
    {
        anim = GetComponent<Animator>();
        anim.SetFloat( "spd", 2f );
        started = true;
    }

    private void Update()
    {
        timer.Update();
        if (!started)
        {
            return;
        }
    
        if (Input.GetMouseButtonDown(0) && FFU.DoRaycastFromMouseAll(gameObject, Mathf.Infinity, Physics.DefaultRaycastLayers) && !timer.IsRunning)
        {
    
            timer.Start(1f);
    
            Roll();
        }
    }
}
