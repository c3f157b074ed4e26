/*
 * Animates the egg shell through tapping and breaking. Reset rewinds the animator, clears the tap
 * count and finished flag, and shows the indication UI from its first entry. TapEgg plays a sound
 * and fires the next tap trigger. OnEggBreaks clears the indication UI and moves the liquid joint,
 * and OnBreakEggAnimationFinished raises isEggAnimationFinished for other code to read.
 */
using UnityEngine;
using DG.Tweening;

public class EggShellModelController : MonoBehaviour {

	public Animator animator;
	public Transform eggLiquidJoint;
	public Transform eggShellJoint;

	public bool isEggAnimationFinished;

	public IndicationUISetController indicationUISetController;

	public Vector3 eggLiquidFallingLocaiton;

	void Awake()
	{
		// Set in Awake, so any inspector value for the falling location is overwritten.
		eggLiquidFallingLocaiton = new Vector3(-0.025f, -0.29f, 0f);
	}

	int tapCount = 0;

	Transform tapIndicationUI;

	public void Reset()
    {
        animator.SetTrigger("Reset");
        tapCount = 0;
        isEggAnimationFinished = false;

        indicationUISetController.UpdateIndex(0);
        indicationUISetController.SwitchIndicationUISetController(true);
        indicationUISetController.DisplayIndicationUI();
    }

	public void TapEgg()
	{
		//Sound---------
		DraveTia.AudioManager.Play("audio/sfx/CJ08_01", DraveTia.AudioPlayMode.Multiple, false, -1f);

		tapCount++;

		// Taps one to three fire "Tap1", "Tap2" and "Tap3"; a fourth tap only plays the sound.
		if(tapCount <= 3)
		animator.SetTrigger("Tap"+tapCount);
	}

	/// <summary>
	/// Called when [egg breaks].
	/// sound_effect_animation
	/// </summary>
	public void OnEggBreaks()
	{
		//Sound
		DraveTia.AudioManager.Play("audio/sfx/CJ08_02", DraveTia.AudioPlayMode.Multiple, false, -1f);

		indicationUISetController.DestroyAllIndicationUI();

        LDFWTweenPosition tween = eggLiquidJoint.gameObject.AddComponent<LDFWTweenPosition>();
        tween.Init(eggLiquidJoint.localPosition, eggLiquidFallingLocaiton, 0.35f, 0f, true);
	}

	public void OnBreakEggAnimationFinished()
	{
		isEggAnimationFinished = true;
	}
}
