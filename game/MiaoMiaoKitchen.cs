/*
 * Plays a character's intro. PlayIntro stores a callback and starts a coroutine that runs the
 * character along a Bezier curve over movementTime seconds, switches the child animators to an
 * intro state, plays a voice clip, waits for it plus one second and invokes the callback once. A
 * static flag records that an intro has begun, shared by all instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DraveTia;

public class MiaoMiaoKitchen : MonoBehaviour
{
	[System.Diagnostics.DebuggerBrowsableAttribute( System.Diagnostics.DebuggerBrowsableState.Never )]
	private static bool s_PlayedAlready = false;

	public static bool PlayedAlready
	{
		get
		{
			return s_PlayedAlready;
		}
		private set
		{
			s_PlayedAlready = value;
		}
	}

	public DraveTia.BezierCurve wayCurve;
	public float movementTime;

	private Animator[] anims;

	private Action completeCallback;

	public void PlayIntro(Action completeCallback)
	{
		this.completeCallback = completeCallback;
		StartCoroutine(MiaoMiaoRunToPosCoroutine());
	}

	private void Awake()
	{
		anims = GetComponentsInChildren<Animator>();
	}

	private IEnumerator MiaoMiaoRunToPosCoroutine()
	{
		PlayedAlready = true;

		AnimatorBatch.SetBool(anims, "running", true);

		float elapsedTime = 0;
		float progress = 0;
		float easedProgress = 0;

		while (elapsedTime < movementTime)
		{
			// Clamping makes the last frame reach progress 1 exactly: with movementTime 2 and 0.5
			// s frames, progress runs 0.25, 0.5, 0.75, 1. A movementTime of 0 skips the loop.
			elapsedTime = Mathf.Min(elapsedTime + Time.deltaTime, movementTime);
			progress = elapsedTime / movementTime;
			easedProgress = DOVirtual.EasedValue(0, 1, progress, Ease.OutSine);
			Vector3 position = wayCurve.GetVector(easedProgress);
			Vector3 trueEulerAngle = Quaternion.LookRotation((position - transform.position).normalized).eulerAngles;
			// Heading is taken toward the new point before moving, and only its yaw is kept,
			// blended in gradually so turns are smoothed.
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, trueEulerAngle.y, 0), 5 * Time.deltaTime);
			transform.position = position;

			UnityEngine.Debug.Log(elapsedTime);
			yield return null;
		}

		AnimatorBatch.SetBool(anims, "running", false);
		AnimatorBatch.CrossFade(anims, "kaichang", 0.2f, 0, 0);

		AudioManager.Play("audio/voice/$/00002", false, 0.5f);

		var audioClip = AudioManager.GetAudioClip("audio/voice/$/00002");

		// Without the clip the callback fires at once.
		if (audioClip != null)
		{
			yield return new WaitForSeconds(audioClip.length + 1);
		}

		if (completeCallback != null)
		{
			completeCallback();
			completeCallback = null;
		}
	}
}
