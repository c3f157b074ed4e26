/*
 * Maps step ids to GameObjects set in the inspector; lookup returns the first matching entry and
 * throws ArgumentException for an unknown id.
 */
using UnityEngine;
using DraveTia;
using System;

public class KitchenStepCollection : MonoBehaviour
{
	public KitchenStepInfo[] steps;

	public GameObject GetStepFromId(string id)
	{
		foreach (var step in steps)
		{
			if (step.id == id)
				return step.go;
		}

		throw new ArgumentException("there's no step called \"" + id + "\"");
	}
}

[Serializable]
public class KitchenStepInfo
{
	public string id;
	public GameObject go;
}
