/*
 * Drives a mixer model's power button. It builds standby and on glow effects beside the button,
 * and turns press-down and press-up input into sounds, glow visibility, particle playback and
 * animator parameters, while tracking whether mixing is in progress. Start creates both glows and
 * switches the detector and glows off, so the button stays inert until
 * SwitchPowerButtonInputDetector(true) is called. The PushButton trigger fires only on the first
 * press after Start or LowerTop, and later presses only toggle IsPressedDown. ResetAnimator
 * returns the animator parameters, isMixing and accumulatedMixingTime to their starting values.
 */
using UnityEngine;

public class MixerModelControllerV2 : MonoBehaviour
{
    public GameObject powerButtonInputDetector;
    public GameObject powerButtonStandbyEffectPrefab;
    /// <summary>
    /// Runtime instance of the standby prefab, created in Start. The Switch methods dereference it,
    /// so they must not run before Start.
    /// </summary>
    GameObject powerButtonStandbyEffect;

    public GameObject powerButtonOnEffectPrefab;
    GameObject powerButtonOnEffect;

    public GameObject stirHead;
    public GameObject cutHead;

    public Animator modelAnimator;

    public bool isMixing = false;

    public float accumulatedMixingTime = 0;

    public ParticleSystem mixingEffect;

    /// <summary>
    /// Set by the first press-down and cleared by LowerTop and Start, so PushButton fires once per
    /// round.
    /// </summary>
    bool hasPushedDownOnce = false;

    // Use this for initialization
    void Start()
    {
        this.powerButtonStandbyEffect = GameObject.Instantiate(this.powerButtonStandbyEffectPrefab, new Vector3(0, 100, 0), Quaternion.identity);
        // Parenting comes before the local transform values so that they are relative to the
        // button's parent. The spawn position passed to Instantiate is then overwritten by
        // localPosition.
        this.powerButtonStandbyEffect.transform.parent = this.powerButtonInputDetector.transform.parent;
        this.powerButtonStandbyEffect.transform.localPosition = new Vector3(-0.0013f, 0, -0.0012f);
        this.powerButtonStandbyEffect.transform.localEulerAngles = new Vector3(-90f, 0, 0);
        this.powerButtonStandbyEffect.transform.localScale = new Vector3(0.85f, 0.85f, 1);

        this.powerButtonOnEffect = GameObject.Instantiate(this.powerButtonOnEffectPrefab, new Vector3(0, 100, 0), Quaternion.identity);
        this.powerButtonOnEffect.transform.parent = this.powerButtonInputDetector.transform.parent;
        this.powerButtonOnEffect.transform.localPosition = new Vector3(-0.0007f, 0, -0.0009f);
        this.powerButtonOnEffect.transform.localEulerAngles = new Vector3(-90f, 0, 0);
        this.powerButtonOnEffect.transform.localScale = new Vector3(0.8f, 0.8f, 1);

        this.SwitchPowerButtonInputDetector(false);
        this.SwitchPowerButtonStandbyEffect(false);
        this.SwitchPowerButtonOnEffect(false);

        this.ResetAnimator();
        this.hasPushedDownOnce = false;
    }

    public void ResetAnimator()
    {
        UnityEngine.Debug.Log("Reset animator is called");

        this.modelAnimator.SetTrigger("Reset");
        this.modelAnimator.SetBool("IsStirFinished", false);
        this.modelAnimator.SetBool("IsPressedDown", false);

        // Clears a PushButton or LowerTop still pending from an earlier round so it cannot fire
        // after the reset.
        this.modelAnimator.ResetTrigger("PushButton");
        this.modelAnimator.ResetTrigger("LowerTop");

        this.accumulatedMixingTime = 0;
        this.isMixing = false;
    }

    // state == true ==> pressed is down
    // state == false ==> pressed is up
    public void SetPowerButtonIsDownState(bool state)
    {
        this.modelAnimator.SetBool("IsPressedDown", state);
    }

    public void LowerTop()
    {
        DraveTia.AudioManager.Play("audio/sfx/CJ05_04", DraveTia.AudioPlayMode.Multiple, false, 1f);
        this.modelAnimator.SetTrigger("LowerTop");
        // Rearms PushButton so the next press-down starts a new round.
        this.hasPushedDownOnce = false;
    }

    public void SetToStirFinished()
    {
        this.modelAnimator.SetBool("IsStirFinished", true);
    }

    public void SwitchToStirHead()
    {
        this.stirHead.SetActive(true);
        this.cutHead.SetActive(false);
    }

    public void SwitchToCutHead()
    {
        this.stirHead.SetActive(false);
        this.cutHead.SetActive(true);
    }

    public void OnPowerButtonPressDownInputReceiver()
    {
        DraveTia.AudioManager.Play("audio/sfx/CJ05_02", DraveTia.AudioPlayMode.Multiple, false, -1f);
        // This sound is stopped again by OnPowerButtonPressUpInputReceiver.
        DraveTia.AudioManager.Play("audio/sfx/CJ05_03", DraveTia.AudioPlayMode.Multiple, true, 0.3f);

        if (!this.hasPushedDownOnce)
        {
            // Only the first press of a round fires PushButton. Repeated presses just flip
            // IsPressedDown below.
            this.modelAnimator.SetTrigger("PushButton");
            this.hasPushedDownOnce = true;
        }
        this.SwitchPowerButtonStandbyEffect(false);
        this.SwitchPowerButtonOnEffect(true);
        this.SetPowerButtonIsDownState(true);
        this.isMixing = true;

        if (mixingEffect != null)
        {
            mixingEffect.Play();
        }
    }

    public void OnPowerButtonPressUpInputReceiver()
    {
        DraveTia.AudioManager.Stop("audio/sfx/CJ05_03", true);
        DraveTia.AudioManager.Play("audio/sfx/CJ05_05", DraveTia.AudioPlayMode.Multiple, false, -1f);

        this.SwitchPowerButtonStandbyEffect(true);
        this.SwitchPowerButtonOnEffect(false);
        this.SetPowerButtonIsDownState(false);
        this.isMixing = false;

        if (mixingEffect != null)
        {
            mixingEffect.Stop();
        }
    }

    public void SwitchPowerButtonInputDetector(bool state)
    {
        this.powerButtonInputDetector.SetActive(state);
        this.SwitchPowerButtonStandbyEffect(state);

        // if state == false, then the button is disabled
        // switch off the state immediately
        if (this.isMixing)
        {
            this.OnPowerButtonPressUpInputReceiver();
        }
    }

    public void SwitchPowerButtonStandbyEffect(bool state)
    {
        this.powerButtonStandbyEffect.SetActive(state);
    }

    public void SwitchPowerButtonOnEffect(bool state)
    {
        this.powerButtonOnEffect.SetActive(state);
    }
}
