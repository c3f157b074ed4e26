/*
 * Forwards the oil step to a StirFryDragOil child, found on the first StartSteps and cached,
 * passing the callback through.
 */
using System;
using UnityEngine;

public class OilControl : MonoBehaviour,IstirFryInterface,IParentToPan
{
	StirFryDragOil dragOil;
	void Start()
	{
	}

	void Update()
	{
	}

	public void StartSteps(Action OnComplete)
	{
		if (dragOil == null)
		{
			dragOil = GetComponentInChildren<StirFryDragOil>();
		}
		dragOil.StartSteps(OnComplete);
		Debug.Log("开始黄油");
	}
}
