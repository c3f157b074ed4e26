/*
 * Toggles a fire switch when the left mouse button goes down and the FFU raycast check on this
 * object's collider returns true. Each toggle rotates the switch with a one-second DOTween and
 * flips IsFireOn. It then raises FireStateChanged for direct subscribers such as
 * StirFryFoodCooking and broadcasts "stf_fire_state_change" with the new state, which
 * StirFryFoodShake watches. Finally it plays sounds and swaps the on and off effects to match.
 */
using UnityEngine;
using DraveTia;
using DraveTia.Event;
using System;
using XLua;
using DG.Tweening;

[Hotfix]
public class StirFryFireButton : MonoBehaviour
{
    [SerializeField]
    ParticleSystem fireParticles;

    [SerializeField]
    GameObject theSwitch;
    [SerializeField]
    ParticleSystem switchOffFx;
    [SerializeField]
    ParticleSystem switchOnFx;

    /// <summary>
    /// When true, turning the fire off also plays a voice clip.
    /// </summary>
    public bool reOpenFireHint = false;

    public event EventHandler FireStateChanged;

    public Vector3 offRotation;
    public Vector3 onRotation;

    private bool isFireOn;

    public bool IsFireOn
    {
        get
        {
            return isFireOn;
        }
        private set
        {
            isFireOn = value;
        }
    }

    private Collider collider;

    void Start ()
    {
        // Cached here because Update passes it to the raycast check on every click.
        collider = this.GetComponent<Collider>();
    }

    void Update ()
    {
        if (Input.GetMouseButtonDown(0) && FFU.DoRaycastFromMouseAll(collider))
        {
            // Kills any running rotation so a quick second click turns back from the current angle
            // instead of leaving two tweens competing.
            theSwitch.transform.DOKill();
            if (IsFireOn)
            {
                theSwitch.transform.DORotate(offRotation, 1f);
            }
            else
            {
                theSwitch.transform.DORotate(onRotation, 1f);
            }
            // Flipped only after the rotation target is chosen, so the event and the notification
            // below already carry the new state.
            IsFireOn = !IsFireOn;
            if (FireStateChanged != null)
                FireStateChanged(this, new EventArgs());

            GNotify.GAME.Send("stf_fire_state_change", this, IsFireOn);

            AudioManager.Play("audio/sfx/CJ04_01", AudioPlayMode.Multiple, false, -1f);
            if (IsFireOn)
            {
                AudioManager.Play("audio/sfx/CJ04_13", AudioPlayMode.Multiple);
                fireParticles.Play();
                switchOnFx.gameObject.SetActive(true);
                switchOffFx.gameObject.SetActive(false);
            }
            else
            {
                fireParticles.Stop();
                switchOnFx.gameObject.SetActive(false);
                switchOffFx.gameObject.SetActive(true);
                if (reOpenFireHint)
                    AudioManager.Play("audio/voice/$/00010", AudioPlayMode.Restart);
            }
        }
    }

    /// <summary>
    /// Hides both switch effects and stops the fire particles together with their children, so
    /// nothing keeps emitting while the object is disabled.
    /// </summary>
    void OnDisable()
    {
        switchOnFx.gameObject.SetActive(false);
        switchOffFx.gameObject.SetActive(false);
        fireParticles.Stop(true);
    }

    /// <summary>
    /// Plays a voice hint and shows the switch-off effect.
    /// </summary>
    /// <param name="isStart">True if the minigame is starting, false otherwise.</param>
    public void Flash(bool isStart)
    {
        string filename = isStart ? "audio/voice/$/00009" : "audio/voice/$/00011"; 
        AudioManager.Play( filename, false, -1f);
       
        switchOnFx.gameObject.SetActive (false);
        switchOffFx.gameObject.SetActive (true);
    }
}
