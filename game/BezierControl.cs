/*
 * Moves a character transform along a Bezier curve picked by character id and seat id. Seating
 * runs the curve backwards from 1 to 0 and leaving runs it forwards from 0 to 1. Each move stores
 * its ids and callback in fields and starts a coroutine. A linear DOTween drives the curve
 * parameter, and each frame the transform is faced toward and placed at that point. The running
 * enumerator is kept in Coroutines, so disabling stops it and enabling resumes that same
 * enumerator.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using DraveTia;
using System;
using XLua;

[Hotfix]
public class BezierControl : MonoBehaviour
{
	public int id;
	public int charId;
	public Transform[] target;
	public Transform[] target1;
	public BezierCurve[] EbezierCurve;
	public BezierCurve[] LbezierCurve;
	public BezierGroup[] bezier;

	public Action _complete;
	public IEnumerator Coroutines;

	public void OnDisable()
	{
		if (Coroutines != null)
			StopCoroutine(Coroutines);
	}

	public void OnEnable()
	{
		if (Coroutines != null)
			StartCoroutine(Coroutines);
	}



	public void MoveToLeave(int charId, int id, Transform target, Action _complete)
	{
		this.id = id;
		this.charId = charId;
		this._complete = null;
		this._complete = _complete;
		target1[id] = target;
		Coroutines = LDoMoveByBezierS();
		StartCoroutine(Coroutines);
	}

	public void MoveToSeat(int charId, int id, Transform target, Action _complete)
	{
		this.id = id;
		this.charId = charId;
		this._complete = null;
		this._complete = _complete;
		this.target[id] = target;
		Coroutines = EDoMoveByBeziers();
		StartCoroutine(Coroutines);
		// The footstep sound started here is stopped only at the end of the seating coroutine.
		SoundData.PlayFootStep(charId);
	}

	private IEnumerator LDoMoveByBezierS()
	{
		float index = 0f;
		// The fields are copied into locals so that a later MoveTo call overwriting them cannot
		// change this run.
		int id = this.id;
		int charId = this.charId;
		Action complete = _complete;
		target1[id].position = bezier[charId].bze[id].GetVector(0f);
		target1[id].gameObject.SetActive(true);
		// The tween writes index each frame and is tagged with id 10; with a linear ease it ends
		// at exactly 1, which ends the loop.
		DOTween.To(n => index = n, 0f, 1f, 3.5f).SetEase(Ease.Linear).SetId(10);

		while (index < 1f)
		{
			// LookAt runs before the move, so the transform faces the point it is about to step
			// onto.
			target1[id].LookAt(bezier[charId].bze[id].GetVector(index));
			target1[id].position = bezier[charId].bze[id].GetVector(index);
			yield return null;
		}

		Coroutines = null;
		complete();
	}

	private IEnumerator EDoMoveByBeziers()
	{
		float index = 1f;
		int id = this.id;
		int charId = this.charId;
		Action complete = _complete;
		target[id].position = bezier[charId].bze[id].GetVector(1f);
		target[id].gameObject.SetActive(true);
		DOTween.To(n => index = n, 1f, 0f, 3f).SetEase(Ease.Linear).SetId(10);

		while (index > 0f)
		{
			target[id].LookAt(bezier[charId].bze[id].GetVector(index));
			target[id].position = bezier[charId].bze[id].GetVector(index);
			yield return null;
		}

		Coroutines = null;
		complete();
		SoundData.StopFootStepSound(charId);
	}
}

[System.Serializable]
public class BezierGroup
{
	public int id;
	public BezierCurve[] bze;
}
