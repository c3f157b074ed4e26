/*
 * Runs a one-step cooking stage in which spinning drives a press animation. PlayMainAnimation, the
 * only step, shows the input canvas and waits for the first pointer press to start the animation.
 * After that, each frame plays or pauses the animator depending on whether pauseAnimationCountDown
 * is still positive. Each spin input refreshes that countdown and Update drains it.
 * OnAnimationFinished ends the loop, after which the animator and the input canvas are turned off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NoodlePressSubController : CookingStageBaseController
{
	public static NoodlePressSubController instance;

	public Transform inputDetector;

	public NoodlePressModelController modelController;

	private float pauseAnimationCountDown;

	private bool hasAnimationStarted;

	private bool isAnimationFinished;

	private bool isAnimationPlaying;

	public NoodlePressSubController()
	{
	}

	protected new void Awake()
	{
		// Only the newest instance is kept; an older one's GameObject is destroyed before the
		// static reference is replaced.
		if (instance != null)
		{
			Destroy(instance.gameObject);
		}
		instance = this;
		base.Awake();
		// Looked up after base.Awake. The canvas's first child must carry the Image that
		// SwitchInputDetectorImage toggles.
		inputDetector = generalParent.Find("InputCanvas");
	}

	private void Update()
	{
		// Decrements only while positive, so it can end slightly below zero; the loop treats zero
		// or less as no recent spin.
		if (pauseAnimationCountDown > 0f)
		{
			pauseAnimationCountDown -= Time.deltaTime;
		}
	}

	public override void ResetStage()
	{
		base.ResetStage();
		mainCameraController = NoodlePressCameraController.instance;
		SwitchInputDetector(false);
		SwitchInputDetectorImage(false);
		hasAnimationStarted = false;
		isAnimationFinished = false;
		isAnimationPlaying = false;
		modelController.Reset();
	}

	public override IEnumerator LoadStageStepList()
	{
		stageStepList = new List<StageStepDelegate>();
		stageStepList.Add(new StageStepDelegate(PlayMainAnimation));
		yield return null;
	}

	public override IEnumerator OnProcedureStart()
	{
		yield return base.OnProcedureStart();
		endEffect.localPosition = new Vector3(-1.176f, 0.437f, 2.274f);
		endEffect.localScale = new Vector3(0.5f, 0.5f, 0.5f);
	}

	public override IEnumerator OnProcedureEnd()
	{
		yield return base.OnProcedureEnd();
	}

	public override void SwitchEndEffect(bool state)
	{
		base.SwitchEndEffect(state);
	}

	public override void StartStageProcedure(string dishName = null)
	{
		base.StartStageProcedure(dishName);
	}

	private IEnumerator PlayMainAnimation()
	{
		yield return null;
		SwitchInputDetectorImage(true);
		SwitchInputDetector(true);
		// The first pointer press sets hasAnimationStarted, releasing this wait.
		while (!hasAnimationStarted)
		{
			yield return null;
		}
		while (!isAnimationFinished)
		{
			// A playing animation pauses once the countdown runs out, and a paused one resumes as
			// soon as a spin refreshes it.
			if (isAnimationPlaying)
			{
				if (pauseAnimationCountDown <= 0f)
				{
					SwitchAnimation(false);
				}
			}
			else if (pauseAnimationCountDown > 0f)
			{
				SwitchAnimation(true);
			}
			yield return null;
		}
		Debug.Log("Animation is finished");
		isAnimationFinished = true;
		SwitchAnimation(false);
		SwitchInputDetector(false);
		SwitchInputDetectorImage(false);
	}

	public void OnSpinInputReceived()
	{
		// Each spin keeps the animation going for 0.2 s more. With spins every 0.1 s the countdown
		// never reaches zero, so playback never pauses.
		pauseAnimationCountDown = 0.2f;
	}

	public void OnPointerInputReceived(bool isDown)
	{
		if (isDown)
		{
			if (!hasAnimationStarted)
			{
				// The first press starts the animation and grants the same 0.2 s window a spin
				// would, so it plays briefly before any spin.
				modelController.SendAnimationTrigger("StartDefaultAnimation");
				hasAnimationStarted = true;
				pauseAnimationCountDown = 0.2f;
			}
			else if (!isAnimationPlaying)
			{
				SwitchAnimation(true);
				isAnimationPlaying = true;
			}
		}
		else if (!isAnimationFinished)
		{
			// Releasing the pointer before the end shows the detector image again.
			SwitchInputDetectorImage(true);
		}
	}

	public void SwitchAnimation(bool state)
	{
		modelController.SwitchAnimator(state);
		// Keeps the flag in step with the animator so the loop knows whether to pause or resume.
		isAnimationPlaying = state;
	}

	public void SwitchInputDetector(bool state)
	{
		inputDetector.gameObject.SetActive(state);
	}

	public void SwitchInputDetectorImage(bool state)
	{
		inputDetector.GetChild(0).GetComponent<Image>().enabled = state;
	}

	public void OnAnimationFinished()
	{
		isAnimationPlaying = false;
		isAnimationFinished = true;
	}
}
