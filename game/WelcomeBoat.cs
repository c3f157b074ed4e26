/*
 * Places the boat at the curve start and partly turns it toward the curve; StartMove then tweens a
 * 0-to-1 parameter over moveTime with an out-sine ease, sampling the curve each update, turning
 * along the step direction, and raising OnComplete at the end.
 */
using System;
using UnityEngine;
using DG.Tweening;
using DraveTia;

public class WelcomeBoat : MonoBehaviour {

	public BezierCurve curve;

	//船的移动时间
	public float moveTime;

	//船的转弯的速率
	public float turningSpd;

	public event EventHandler OnComplete;

	private Vector3 lastVec;

	// Use this for initialization
	void Start () {
		transform.position = curve.GetVector(0);

		var targetVec = curve.GetVector(0.05f);

		var targetVec2 = targetVec - transform.position;
		targetVec2 = targetVec2.normalized;
		Vector3 lookRotation = Quaternion.LookRotation(targetVec2).eulerAngles;
		// This single blend only turns part of the way: deltaTime 0.02 with turningSpd 5 gives a
		// factor of 0.1.
		transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, lookRotation.y, 0),  Time.deltaTime * turningSpd);
	}

	/// <summary>
	/// Starts at 0 and keeps its last value, so after one full move it holds 1.
	/// </summary>
	float currentTime;
	public void StartMove() {
		// Seeded with the start position so the first update's direction is the first step along
		// the curve.
		lastVec = transform.position;
		DOTween.To(() => {
			return currentTime;
		}, (val) => {
			currentTime = val;
		}, 1, moveTime).SetEase(Ease.OutSine)
		.OnUpdate(() => {
			transform.position = curve.GetVector(currentTime);

			var dir = (transform.position - lastVec);
			dir.Normalize();
			Vector3 lookRotation = Quaternion.LookRotation(dir).eulerAngles;
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, lookRotation.y, 0),  Time.deltaTime * turningSpd);

			// Stored after turning so the next update measures only the newest step.
			lastVec = transform.position;
		})
		.OnComplete(() => {
			if (OnComplete != null) {
				OnComplete(this, EventArgs.Empty);
			}
		});
	}
	
}
