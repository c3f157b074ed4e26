/*
 * Ingredient component whose per-frame update and random-force entry point run no code.
 */
using UnityEngine;

public class PotStageIngredientController : MonoBehaviour
{
	private void Update()
	{
	}

	public void StartRandomForce()
	{
	}
}
