/*
 * Runs a multi-round dumpling-assembly minigame, one round per dough sheet in mianpis. Execute
 * hooks drag events on every ingredient area of both groups, switches the camera and starts the
 * coroutine. Each round has three parts: the player drags group0's ingredients onto the current
 * sheet, then group1's, then the sheet is folded. After that, the player drags the finished
 * product onto the plate. The drag handlers share state with the coroutine through
 * currentGroupIddas, which decides which items get locked or unlocked, folder, which receives
 * dropped ingredients, and productDropped, which the coroutine polls. After the last round, the
 * plate moves, an effect and sound play, and Done becomes true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using DraveTia;
using UnityEngine;

public class DoughBeiJingKaoYa : MonoBehaviour, IFlow
{
	[SerializeField]
	private Transform dragPlane;

	[SerializeField]
	private List<GameObject> mianpis;

	[SerializeField]
	private DoughIngredientGroup group0;

	[SerializeField]
	private DoughIngredientGroup group1;

	[SerializeField]
	private DoughIngredientContainer plate;

	[SerializeField]
	private ParticleSystem completeFx;

	[SerializeField]
	private TourObj[] tourObjs;

	private int totalSteps;

	private int currentStep;

	private bool productDropped;

	private IngredientDragDropArea[] currentGroupIddas;

	private DoughKaoYaFolding folder;

	public string Name
	{
		get
		{
			return "DoughBeiJingKaoYa";
		}
	}

	public bool Done { get; private set; }

	public void Execute()
	{
		// The round count is fixed from the sheet count at start. Each round removes index 0, so
		// with 3 sheets there are 3 rounds and mianpis[0] is always the current sheet.
		totalSteps = mianpis.Count;
		// Handlers are attached once here. The coroutine later reuses the same components and only
		// changes their targetRegion and Draggable.
		foreach (IngredientDragDropArea item in group0.GetComponentsInChildren<IngredientDragDropArea>().Concat(group1.GetComponentsInChildren<IngredientDragDropArea>()))
		{
			item.SetDraggingPlane(dragPlane);
			item.OnDrop += Idda_OnDrop;
			item.OnDragStart += Idda_OnDragStart;
			item.OnMouseUp += Idda_OnMouseUp;
			item.BeforeDrag += Idda_BeforeDrag;
		}
		CameraUtil.SetCamera(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("面团0"));
		StartCoroutine(BeiJingKaoYaoCoroutine());
	}

	private void Idda_OnMouseUp(object sender, EventArgs e)
	{
		// The list is read when the 0.5 s delay fires, not at release time. If the coroutine has
		// since switched groups or cleared the field, the new group or nothing is unlocked.
		DOVirtual.DelayedCall(0.5f, delegate
		{
			if (currentGroupIddas != null)
			{
				IngredientDragDropArea[] array = currentGroupIddas;
				foreach (IngredientDragDropArea ingredientDragDropArea in array)
				{
					ingredientDragDropArea.Draggable = true;
				}
			}
		});
	}

	private void Idda_OnDragStart(object sender, EventArgs e)
	{
		if (currentGroupIddas != null)
		{
			IngredientDragDropArea[] array = currentGroupIddas;
			foreach (IngredientDragDropArea ingredientDragDropArea in array)
			{
				// While one item is dragged, every other item in the active group is locked, so
				// only one ingredient moves at a time. Idda_OnMouseUp unlocks them.
				if (!ingredientDragDropArea.Equals(sender))
				{
					ingredientDragDropArea.Draggable = false;
				}
			}
		}
	}

	private void Idda_BeforeDrag(object sender, PlaneDragStartEventArgs e)
	{
		IngredientDragDropArea ingredientDragDropArea = sender as IngredientDragDropArea;
		DoughIngredientGroupItem componentInParent = ingredientDragDropArea.GetComponentInParent<DoughIngredientGroupItem>();
		// An item already placed refuses further drags by clearing the flag on the event args.
		if (componentInParent.Complete)
		{
			e.Draggaable = false;
		}
	}

	private void Idda_OnDrop(object sender, EventArgs e)
	{
		IngredientDragDropArea ingredientDragDropArea = sender as IngredientDragDropArea;
		DoughIngredientGroupItem componentInParent = ingredientDragDropArea.GetComponentInParent<DoughIngredientGroupItem>();
		componentInParent.Complete = true;
		// The folder reparents the ingredient onto the current sheet. This is why folder must be
		// assigned for the round before any drag is enabled.
		folder.AddIngredient(ingredientDragDropArea.gameObject);
	}

	private IEnumerator BeiJingKaoYaoCoroutine()
	{
		while (currentStep < totalSteps)
		{
			IngredientDragDropArea[] group0Iddas = group0.GetComponentsInChildren<IngredientDragDropArea>();
			IngredientDragDropArea[] group1Iddas = group1.GetComponentsInChildren<IngredientDragDropArea>();
			foreach (IngredientDragDropArea idda in group0Iddas)
			{
				// Both groups aim at the current sheet's collider, so a drop only counts when
				// released over that sheet.
				idda.targetRegion = mianpis[0].GetComponent<Collider>();
			}
			foreach (IngredientDragDropArea idda in group1Iddas)
			{
				idda.targetRegion = mianpis[0].GetComponent<Collider>();
			}
			// Tours are handed over before BeginFold, which reads them.
			folder = mianpis[0].GetComponent<DoughKaoYaFolding>();
			folder.tours = tourObjs;
			mianpis[0].GetComponent<DoughIngredientContainer>().MoveIn();
			group0.MoveIn();
			// Draggable is enabled only after the move-in time, so ingredients cannot be grabbed
			// mid-animation.
			yield return new WaitForSeconds(0.5f);
			currentGroupIddas = group0Iddas;
			foreach (IngredientDragDropArea idda in group0Iddas)
			{
				idda.Draggable = true;
			}
			while (!group0.Complete)
			{
				yield return null;
			}
			foreach (IngredientDragDropArea idda in group0Iddas)
			{
				idda.Draggable = false;
			}
			group0.MoveOut();
			yield return new WaitForSeconds(0.5f);
			group1.MoveIn();
			yield return new WaitForSeconds(0.5f);
			currentGroupIddas = group1Iddas;
			foreach (IngredientDragDropArea idda in group1Iddas)
			{
				idda.Draggable = true;
			}
			while (!group1.Complete)
			{
				yield return null;
			}
			// Clearing this makes the delayed unlock in Idda_OnMouseUp a no-op during folding.
			currentGroupIddas = null;
			yield return new WaitForSeconds(0.5f);
			folder.BeginFold();
			while (!folder.FoldComplete)
			{
				yield return null;
			}
			yield return new WaitForSeconds(1f);
			group1.MoveOut();
			yield return new WaitForSeconds(0.5f);
			plate.MoveIn();
			// The folded sheet gets its own drag component only for the carry to the plate. It is
			// destroyed after the drop, so the product cannot be dragged again.
			IngredientDragDropArea productIdda = folder.gameObject.AddComponent<IngredientDragDropArea>();
			productIdda.SetDraggingPlane(dragPlane);
			productIdda.targetRegion = plate.GetComponent<Collider>();
			productIdda.Draggable = true;
			productIdda.OnDrop += Product_OnDrop;
			productDropped = false;
			while (!productDropped)
			{
				yield return null;
			}
			UnityEngine.Object.Destroy(folder.GetComponent<IngredientDragDropArea>());
			yield return new WaitForSeconds(0.5f);
			plate.MoveOut();
			yield return new WaitForSeconds(0.5f);
			// Removal happens before the increment. Product_OnDrop has already used the old
			// currentStep as the plate slot, so round 0 lands in plate child 0.
			mianpis.RemoveAt(0);
			currentStep++;
			ResetGroups();
		}
		// The plate moves over 0.5 s to the position of this object's first child.
		yield return plate.transform.DOMove(base.transform.GetChild(0).position, 0.5f);
		yield return new WaitForSeconds(0.8f);
		completeFx.Play(true);
		AudioManager.Play("audio/sfx/TY00_02", AudioPlayMode.Multiple);
		yield return new WaitForSeconds(0.7f);
		Done = true;
	}

	private void ResetGroups()
	{
		group0.Reset();
		group1.Reset();
	}

	private void Product_OnDrop(object sender, EventArgs e)
	{
		IngredientDragDropArea ingredientDragDropArea = sender as IngredientDragDropArea;
		ingredientDragDropArea.OnDrop -= Product_OnDrop;
		// The slot index is the current round, so the plate needs at least as many children as
		// there were sheets.
		ingredientDragDropArea.transform.SetParent(plate.transform.GetChild(currentStep));
		ingredientDragDropArea.transform.localPosition = Vector3.zero;
		ingredientDragDropArea.transform.localRotation = Quaternion.identity;
		ingredientDragDropArea.transform.localScale = Vector3.one;
		productDropped = true;
	}

	public void CleanUp()
	{
	}
}
