/*
 * StartCooking fades the material colour linearly to finalColor over transitionTime seconds. From
 * then on, holding the left button over the collider restarts the "stir" animation with a sound,
 * rate-limited by a cooldownTime timer. Roll plays "roll" directly, and stirring is skipped while
 * that state is current.
 */
using DG.Tweening;
using UnityEngine;
using XLua;
using DraveTia;

public class SpaghettiRollAndStir : MonoBehaviour, IIngredientRollable, IStirfryUnmovableIngredient
{
    public new Collider collider;
    public new Renderer renderer;
    public float cooldownTime;
    public Color finalColor;
    public float transitionTime;

    bool started;
    Animator anim;

    SimpleTimer stirTimer = new SimpleTimer(SimpleTimer.SimpleTimerMode.Timeout);

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void Roll()
    {
        anim.Play("roll");
    }


    public void StartCooking()
    {
        started = true;
        renderer.material.DOColor(finalColor, "_Color", transitionTime).SetEase(Ease.Linear);
    }


    void Update()
    {
        stirTimer.Update();
        if (!started) return;

        // Because the button only has to be held, keeping it down over the collider re-stirs once
        // per cooldown; with cooldownTime 0.5 that gives at most two stirs a second.
        if (Input.GetMouseButton(0) && FFU.DoRaycastFromMouse(collider, Physics.DefaultRaycastLayers) && !stirTimer.IsRunning) {
            // 如果已经处于翻炒动画中则不开始
            var state = anim.GetCurrentAnimatorStateInfo(0);
            if (state.IsName("roll")) return;

            AudioManager.Play("audio/sfx/CJ04_02");
            // Playing from normalized time 0 restarts the stir clip even if it is already
            // mid-play.
            anim.Play("stir", 0, 0);
            stirTimer.Start(cooldownTime);
        }
    }
}
