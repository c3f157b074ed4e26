/*
 * Applies physics forces to one ingredient's Rigidbody. While the random force is switched on,
 * Update pushes the ingredient upward at random intervals. The switch is set by the
 * "stf_fire_state_change" notification, which carries the fire state, and is also turned back on
 * at the end of a roll. RollIngredient turns the switch off, applies two timed pushes (the second
 * pulls horizontally towards the parent), then turns it back on.
 */
using UnityEngine;
using System.Collections;
using XLua;
using DraveTia.Event;

[Hotfix]
[RequireComponent(typeof(Rigidbody))]
public class StirFryFoodShake : MonoBehaviour, IIngredientRollable
{
    Rigidbody rigidbody;
    Collider collider;
    public Vector3 rollingForce1=new Vector3(0,100,55);
    public Vector3 rollingForce2 = new Vector3(0,100,-30);
    public float stirfryRandomForceMultiplier=20;
    public float speed=1;

    protected bool stirfryRandomForceSwitch;
    protected Vector3 frameForce=Vector3.zero;
    protected float stirFryRandomForceCountDown;

    void Awake ()
    {
        rigidbody = this.GetComponent<Rigidbody>();
        // Interpolation smooths the visible motion between physics steps.
        rigidbody.interpolation = RigidbodyInterpolation.Interpolate;
        collider = this.GetComponent<Collider>();
        GNotify.GAME.Watch("stf_fire_state_change", OnFireStateChange);
    }

    private void OnFireStateChange(Notifier.Args arg)
    {
        SwitchIngredientRandomForce((bool)arg.data);
    }

    void Start ()
    {
    }

    void Update ()
    {

        if (stirfryRandomForceSwitch)
        {
            if (stirFryRandomForceCountDown <= 0)
            {
                // Only y is ever set, so each kick goes straight up; for example, y of 1.1 with a
                // multiplier of 20 gives a force of 22.
                frameForce.y = Random.Range(1, 1.2f);

                rigidbody.AddForce(frameForce * stirfryRandomForceMultiplier);

                // Dividing by speed shortens the gap; at speed 2, the next kick comes after 0.15
                // to 0.35 seconds.
                stirFryRandomForceCountDown = Random.Range(0.3f / speed, 0.7f / speed);
            }

            stirFryRandomForceCountDown -= Time.deltaTime;
        }
    }

    public void RollIngredientOnce()
    {
        StartCoroutine(RollIngredient());
    }

    public IEnumerator RollIngredient()
    {
        SwitchIngredientRandomForce(false);
        rigidbody.AddForce(rollingForce1, ForceMode.Force);
        yield return new WaitForSeconds(0.15f);
        // x is ten times the horizontal offset to the parent; for example, a parent at 0 and food
        // at 0.3 gives -3, pulling the food towards the parent's x.
        rollingForce2.x = (transform.parent.position.x - transform.position.x) * 10;
        rigidbody.AddForce(rollingForce2, ForceMode.Force);
        yield return new WaitForSeconds(0.5f);
        SwitchIngredientRandomForce(true);
    }

    public void SwitchIngredientRandomForce(bool state)
    {
        stirfryRandomForceSwitch = state;
    }

    public void MoveFood(Vector3 force)
    {
        StartCoroutine(AddFor(force));
    }

    IEnumerator AddFor(Vector3 force)
    {
        yield return new WaitForSeconds(0.05f);
        rigidbody.AddForce(force, ForceMode.Force);
        yield return new WaitForSeconds(0.15f);
        // Pushes back with half the force, so a MoveFood nudge partly settles instead of sliding
        // on.
        rigidbody.AddForce(-force*0.5f, ForceMode.Force);
    }

    public void Roll()
    {
        RollIngredientOnce();
    }

    private void OnDestroy()
    {
        // Unwatches the notification registered in Awake so it no longer calls into this destroyed
        // component.
        GNotify.GAME.Unwatch("stf_fire_state_change", OnFireStateChange);
    }
}
