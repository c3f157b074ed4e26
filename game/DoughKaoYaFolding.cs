/*
 * Holds one dough sheet's placed ingredients and runs its two-swipe fold. AddIngredient snaps
 * dropped ingredients under the sheet. BeginFold starts the first tour guide, then Update turns
 * accepted mouse swipes into fold animations on every child Animator. After two folds,
 * FoldComplete is set and all tours stop.
 */
using Talmenix.Uno;
using UnityEngine;

public class DoughKaoYaFolding : MonoBehaviour
{
	public float tourDelay;

	[HideInInspector]
	[System.NonSerialized]
	public TourObj[] tours;

	private bool isFolding;

	private int foldingStep;

	private float cooldown;

	private MouseSlideDetector msd = new MouseSlideDetector();

	public bool FoldComplete { get; private set; }

	private void Awake()
	{
		// The sheet starts turned 180 degrees about Y.
		base.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
	}

	public void AddIngredient(GameObject go)
	{
		go.transform.SetParent(base.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		// The collider is removed so the placed ingredient no longer catches raycasts.
		Object.Destroy(go.GetComponent<Collider>());
		go.GetComponent<Animator>().Play("drop");
	}

	public void BeginFold()
	{
		isFolding = true;
		TourObj[] array = tours;
		foreach (TourObj tourObj in array)
		{
			tourObj.initDelay = tourDelay;
		}
		// tours must be non-empty here.
		tours[0].StartTour();
	}

	private void Update()
	{
		if (!isFolding)
		{
			return;
		}
		if (cooldown > 0f)
		{
			cooldown -= Time.deltaTime;
			return;
		}
		// Step 0 expects a rightward swipe and plays fold_right; any later step expects a leftward
		// swipe.
		Vector3 swipeDirection = ((foldingStep != 0) ? Vector3.left : Vector3.right);
		string foldTrigger = "fold_" + ((foldingStep != 0) ? "left" : "right");
		if (Input.GetMouseButtonDown(0))
		{
			msd.Start(swipeDirection);
		}
		else if (Input.GetMouseButtonUp(0) && msd.Started && msd.Stop())
		{
			// The clip suffix is 1 for the first fold and 2 for the second.
			DraveTia.AudioManager.Play("audio/sfx/CJ19_04_0" + (foldingStep + 1), false);
			AnimatorBatch.Play(GetComponentsInChildren<Animator>(), foldTrigger);
			cooldown = 0.8f;
			tours[foldingStep].StopTour();
			foldingStep++;
			if (tours.Length > foldingStep)
			{
				tours[foldingStep].StartTour();
			}
		}
		// This is checked in the same frame as the second accepted swipe, which brings foldingStep
		// to 2.
		if (foldingStep > 1)
		{
			FoldComplete = true;
			isFolding = false;
			TourObj[] array = tours;
			foreach (TourObj tourObj in array)
			{
				tourObj.StopTour();
			}
		}
	}
}
