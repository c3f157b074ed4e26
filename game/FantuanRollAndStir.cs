/*
 * Plays random stir animations while the player drags across the ingredient, and a roll animation
 * when asked. After StartCooking, each held-button frame that has moved, hits the collider and
 * finds the Animator in "normal" fires "stir" at most once per half second.
 */
using UnityEngine;

public class FantuanRollAndStir : MonoBehaviour, IStirfryUnmovableIngredient, IIngredientRollable
{
    private bool started;
    private Animator anim;
    private Collider collider;
    private float cooldown;
    Vector3 lastPosition;

    public void StartCooking()
    {
        started = true;
    }

    private void Start()
    {
        anim = GetComponent<Animator>();
        collider = GetComponentInChildren<Collider>();
    }

    private void Update()
    {
        if (!started)
        {
            return;
        }

        if (cooldown > 0f)
        {
            cooldown -= Time.deltaTime;
        }

        if (Input.GetMouseButton(0))
        {
            var mousePos = Input.mousePosition;
            // lastPosition is set only on the press frame, so later frames compare against the
            // press point rather than the previous frame.
            if (Input.GetMouseButtonDown(0))
            {
                lastPosition = mousePos;
            }
            else if (cooldown <= 0f && mousePos != lastPosition && FFU.DoRaycastFromMouseAll(collider, Mathf.Infinity, Physics.DefaultRaycastLayers))
            {
                var stateInfo = anim.GetCurrentAnimatorStateInfo(0);
                if (stateInfo.IsName("normal"))
                {
                    // The integer Random.Range excludes its upper bound, so index is 0, 1 or 2.
                    anim.SetInteger("index", UnityEngine.Random.Range(0, 3));
                    anim.SetTrigger("stir" );
                    cooldown = 0.5f;
                }
            }
        }
    }

    public void Roll()
    {
        anim.SetTrigger("roll" );

    }
}
