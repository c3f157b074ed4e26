/*
 * Confines a dragged ingredient to dragArea. Its position is saved when a drag starts and whenever
 * the mouse ray finds the area, and it is restored when the ray misses.
 */
using System;
using UnityEngine;

public class CompleteNoodleDrag : IngredientDragDropArea
{
	public Collider dragArea;

	private Vector3 lastPosition;

	public CompleteNoodleDrag()
	{
	}

	protected override void Start()
	{
		base.Start();
		OnDragStart += CompleteNoodleDrag_OnDragStart;
	}

	private void CompleteNoodleDrag_OnDragStart(object sender, EventArgs e)
	{
		lastPosition = transform.position;
	}

	protected override void OnDragging()
	{
		if (FFU.DoRaycastFromMouseAll(dragArea, float.PositiveInfinity, Physics.DefaultRaycastLayers))
		{
			lastPosition = transform.position;
		}
		else
		{
			transform.position = lastPosition;
		}
	}
}
