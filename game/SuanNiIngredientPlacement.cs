/*
 * Drives a two-stage placement in which the controller's drop area takes one child of roupian
 * first, and then one child of huanggua. Init hooks each child's drag events to the handlers here.
 * Step0 and Step1 each slide a container in, wait for the move to finish, then set step and enable
 * that container's children. The step field is shared state: IsDraggable and the shake target read
 * it, and IngredientDrop advances it. After a roupian drop and then a huanggua drop, step is 2 and
 * PlacementComplete is true. The draggable flag adds a short lockout between drags.
 */
using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class SuanNiIngredientPlacement : MonoBehaviour
{
	public DoughIngredientContainer roupian;

	public DoughIngredientContainer huanggua;

	private DoughSuanNiBaiRou controller;

	/// <summary>
	/// Stage index: 0 accepts roupian children, 1 accepts huanggua children, and anything above 1
	/// means placement is done. It is 0 by default before Step0 runs.
	/// </summary>
	private int step;

	private Tween shakeTween;

	/// <summary>
	/// Cleared when a drag starts and set again 0.5 s after mouse up, so BeforeDrag rejects picks
	/// in that window without shaking a plate.
	/// </summary>
	private bool draggable = true;
	
	public bool PlacementComplete => step > 1;

	public int CurrentStep => step;

	/// <summary>
	/// Must run before any drag, since every handler reads controller. It hooks every child of both
	/// containers, whatever the current step.
	/// </summary>
	public void Init(DoughSuanNiBaiRou controller)
	{
		this.controller = controller;
		for (int i = 0; i < roupian.transform.childCount; i++)
		{
			IngredientDragDropArea component = roupian.transform.GetChild(i).GetComponent<IngredientDragDropArea>();
			component.SetDraggingPlane(controller.dragPlane);
			component.targetRegion = controller.dropArea;
			component.BeforeDrag += IngredientBeforeDrag;
			component.OnDrop += IngredientDrop;
			component.OnDragStart += IngredientDragStart;
			component.OnMouseUp += IngredientMouseUp;
		}
		for (int j = 0; j < huanggua.transform.childCount; j++)
		{
			IngredientDragDropArea component2 = huanggua.transform.GetChild(j).GetComponent<IngredientDragDropArea>();
			component2.SetDraggingPlane(controller.dragPlane);
			component2.targetRegion = controller.dropArea;
			component2.BeforeDrag += IngredientBeforeDrag;
			component2.OnDrop += IngredientDrop;
			component2.OnDragStart += IngredientDragStart;
			component2.OnMouseUp += IngredientMouseUp;
		}
	}

	public IEnumerator HidePlates()
	{
		roupian.MoveOut();
		huanggua.MoveOut();
		while (!roupian.MovementCompleted || !huanggua.MovementCompleted)
		{
			yield return null;
		}
	}

	public IEnumerator Step0()
	{
		roupian.MoveIn();
		while (!roupian.MovementCompleted)
		{
			yield return null;
		}
		step = 0;
		for (int i = 0; i < roupian.transform.childCount; i++)
		{
			IngredientDragDropArea component = roupian.transform.GetChild(i).GetComponent<IngredientDragDropArea>();
			component.Draggable = true;
		}

	}

	public IEnumerator Step1()
	{
		huanggua.MoveIn();
		
		while (!huanggua.MovementCompleted)
		{
			yield return null;
		}
		step = 1;
		for (int i = 0; i < huanggua.transform.childCount; i++)
		{
			IngredientDragDropArea component = huanggua.transform.GetChild(i).GetComponent<IngredientDragDropArea>();
			component.Draggable = true;
		}
	}

	private void CleanUp()
	{
		for (int i = 0; i < roupian.transform.childCount; i++)
		{
			IngredientDragDropArea component = roupian.transform.GetChild(i).GetComponent<IngredientDragDropArea>();
			component.Draggable = false;
		}
		for (int j = 0; j < huanggua.transform.childCount; j++)
		{
			IngredientDragDropArea component2 = huanggua.transform.GetChild(j).GetComponent<IngredientDragDropArea>();
			component2.Draggable = false;
		}
	}

	private void IngredientBeforeDrag(object sender, PlaneDragStartEventArgs e)
	{
		if(!draggable)
		{
			e.Draggaable = false;
			return;
		}
		IngredientDragDropArea ingredientDragDropArea = (IngredientDragDropArea)sender;
		// A rejected pick, such as a huanggua child at step 0, shakes the current plate. An
		// accepted pick stops any running shake and sets the plate upright before the drag begins.
		e.Draggaable = IsDraggable(ingredientDragDropArea.transform);
		if (!e.Draggaable)
		{
			ShakeCurrentPlate();
		}
		else
		{
			DoughIngredientContainer doughIngredientContainer = ((step != 0) ? huanggua : roupian);
			doughIngredientContainer.transform.rotation = Quaternion.identity;
			TweenExtensions.Kill(shakeTween);
		}
	}

	private void IngredientDrop(object sender, EventArgs e)
	{
		IngredientDragDropArea ingredientDragDropArea = (IngredientDragDropArea)sender;
		Debug.Log("step" + step);
		Debug.Log(ingredientDragDropArea.transform.parent.name);
		// Unity defers Destroy to the end of the frame, so the parent checks below still see the
		// dropped object's transform. meatRoller receives the step before it is advanced.
		UnityEngine.Object.Destroy(ingredientDragDropArea.gameObject);
		controller.meatRoller.Step(step);
		if (step == 0 && ingredientDragDropArea.transform.parent == roupian.transform)
		{
			step++;
		}
		else if (step == 1 && ingredientDragDropArea.transform.parent == huanggua.transform)
		{
			step++;
		}
		
		// Once both stages are done, every remaining child is locked so leftovers cannot be
		// dragged.
		if (step > 1)
		{
			CleanUp();
		}
	}

	private bool IsDraggable(Transform transform)
	{
		Transform parent = transform.parent;
		if (parent == null)
		{
			return false;
		}
		if (step == 0 && parent == roupian.transform)
		{
			return true;
		}
		if (step == 1 && parent == huanggua.transform)
		{
			return true;
		}
		return false;
	}

	private void ShakeCurrentPlate()
	{
		DoughIngredientContainer doughIngredientContainer = ((step != 0) ? huanggua : roupian);
		Sequence sequence = DOTween.Sequence();
		// Reset to upright first so repeated shakes don't start from a tilted pose. The swings run
		// +10°, then four alternating 0.1 s swings, then back to 0°: 0.05 + 4×0.1 + 0.05 = 0.5 s
		// in total.
		doughIngredientContainer.transform.rotation = Quaternion.identity;
		TweenSettingsExtensions.Append(sequence, doughIngredientContainer.transform.DORotate(new Vector3(0f, 0f, 10f), 0.05f));
		TweenSettingsExtensions.Append(sequence, doughIngredientContainer.transform.DORotate(new Vector3(0f, 0f, -10f), 0.1f));
		TweenSettingsExtensions.Append(sequence, doughIngredientContainer.transform.DORotate(new Vector3(0f, 0f, 10f), 0.1f));
		TweenSettingsExtensions.Append(sequence, doughIngredientContainer.transform.DORotate(new Vector3(0f, 0f, -10f), 0.1f));
		TweenSettingsExtensions.Append(sequence, doughIngredientContainer.transform.DORotate(new Vector3(0f, 0f, 10f), 0.1f));
		TweenSettingsExtensions.Append(sequence, doughIngredientContainer.transform.DORotate(new Vector3(0f, 0f, 0f), 0.05f));
		// Kept so an accepted drag can kill the shake before it finishes.
		shakeTween = sequence;
	}

	private void IngredientDragStart(object sender, EventArgs e)
	{
		IngredientDragDropArea ingredientDragDropArea = (IngredientDragDropArea)sender;
		
		controller.meatRoller.SetCircleVisible(true);

		draggable = false;
	}

	private void IngredientMouseUp(object sender, EventArgs e)
	{
		IngredientDragDropArea ingredientDragDropArea = (IngredientDragDropArea)sender;
		
		controller.meatRoller.SetCircleVisible(false);
		// delay
		
		DOVirtual.DelayedCall(0.5f, () =>
		{
			draggable = true;
		});

	}
}
