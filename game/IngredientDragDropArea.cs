/*
 * Makes a draggable ingredient report a drop when the mouse is released with its ray hitting
 * targetRegion, and plays sounds on drag start and on drop.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class IngredientDragDropArea : PlaneDragging
{
	public Collider targetRegion;

	public event EventHandler OnDrop;

	public IngredientDragDropArea()
	{
		// Subscribing in the constructor means every instance has the handler before any input
		// arrives.
		base.OnMouseUp += OnMouseUpHandler;
	}

	private void OnMouseUpHandler(object sender, EventArgs e)
	{
		// A release outside the target returns early. On a hit, OnDrop listeners run before tweens
		// are killed.
		if (!FFU.DoRaycastFromMouseAll(targetRegion, float.PositiveInfinity, Physics.DefaultRaycastLayers))
		{
			return;
		}
		if (this.OnDrop != null)
		{
			this.OnDrop(this, EventArgs.Empty);
		}
		base.transform.DOKill();
		base.canDragInternally = true;
		DraveTia.AudioManager.Play("audio/sfx/CJ04_04", DraveTia.AudioPlayMode.Multiple);
	}

	protected override void OnStartDrag()
	{
		base.OnStartDrag();
		DraveTia.AudioManager.Play("audio/sfx/CJ04_02", DraveTia.AudioPlayMode.Multiple);
	}
}
