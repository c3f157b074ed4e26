/*
 * Drives a noodle press stage as one coroutine started by StartStage. The player spins until the
 * accumulated spin time reaches spinTime, and that time scrubs the running animation. A finish
 * animation, a camera move and the dish sliding in follow. The finished noodles then become
 * draggable until dropped on the plate. The OnDrop handler hooked in Awake sets the flag the
 * coroutine waits on. CleanUp shows the sibling objects hidden at start again and destroys this
 * stage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

public class NoodlePressingStageController : MonoBehaviour, CookingStageInterface
{
	public bool isFinalStage { get; set; }

	[SerializeField]
	private Animator anim;

	[SerializeField]
	private Transform dragPlane;

	[SerializeField]
	private SpinGestureDetection spiner;

	[SerializeField]
	private GameObject completeDish;

	[SerializeField]
	private GameObject[] noodlePieces;

	[SerializeField]
	private float spinTime;

	[SerializeField]
	private IngredientDragDropArea completeNoodles;

	[SerializeField]
	private TourObj tour;

	[SerializeField]
	private AudioSource sfx;

	private UnityAction onComplete;

	private float lastRotation;

	private float curSpinTime;

	private bool noodleOnPlate;

	public NoodlePressingStageController()
	{
	}

	public void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
	{
		Transform thingsToHide = transform.parent.Find("things_to_hide");
		if (thingsToHide != null)
		{
			thingsToHide.gameObject.SetActive(false);
		}
		onComplete = OnCompleteCallBack;
		StartCoroutine(PressNoodleCoroutine());
	}

	private void CompleteNoodles_OnDrop(object sender, EventArgs e)
	{
		noodleOnPlate = true;
	}

	private void Awake()
	{
		completeNoodles.SetDraggingPlane(dragPlane);
		completeNoodles.OnDrop += CompleteNoodles_OnDrop;
	}

	private IEnumerator PressNoodleCoroutine()
	{
		Vector3 dishPosition = completeDish.transform.position;
		// The dish starts 0.5 units to the right and slides back to its saved position after
		// pressing.
		completeDish.transform.position += Vector3.right * 0.5f;
		CameraUtil.SetCamera(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("制面机0"));
		spiner.enabled = true;
		tour.StartTour();
		lastRotation = spiner.Rotation;
		while (curSpinTime < spinTime)
		{
			// Time counts only on frames where the spinner's rotation changed, so holding still
			// pauses progress. For example, with spinTime 3, 1.5 s of spinning shows the running
			// clip at normalized time 0.5.
			if (lastRotation != spiner.Rotation)
			{
				tour.Suppress();
				if (!sfx.isPlaying)
				{
					sfx.Play();
				}
				// Clamped so the normalized time never passes 1.
				curSpinTime = Mathf.Min(curSpinTime + Time.deltaTime, spinTime);
				anim.Play("running", 0, curSpinTime / spinTime);
			}
			lastRotation = spiner.Rotation;
			yield return null;
		}
		spiner.enabled = false;
		anim.Play("finish");
		tour.StopTour();
		// Gives the finish animation 1.8 s before the pieces are hidden.
		yield return new WaitForSeconds(1.8f);
		foreach (GameObject piece in noodlePieces)
		{
			piece.SetActive(false);
		}
		yield return CameraUtil.MoveCameraYield(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("制面机1"), 1f, false);
		yield return completeDish.transform.DOMove(dishPosition, 0.5f, false).WaitForCompletion();
		completeNoodles.Draggable = true;
		while (!noodleOnPlate)
		{
			yield return null;
		}
		completeNoodles.Draggable = false;
		// Parenting to the dish and zeroing the local position puts the noodles on the dish so
		// they move with it.
		completeNoodles.transform.SetParent(completeDish.transform);
		completeNoodles.transform.localPosition = Vector3.zero;
		yield return new WaitForSeconds(1.5f);
		Util.StageComplete(onComplete, isFinalStage);
	}

	public void CleanUp()
	{
		Transform thingsToHide = transform.parent.Find("things_to_hide");
		if (thingsToHide != null)
		{
			thingsToHide.gameObject.SetActive(true);
		}
		Destroy(gameObject);
	}
}
