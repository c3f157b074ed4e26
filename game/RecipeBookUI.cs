/*
 * Unity component whose close, left and right button objects are assigned in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class RecipeBookUI : MonoBehaviour
{
	[SerializeField] private GameObject closeBtn;
	[SerializeField] private GameObject leftBtn;
	[SerializeField] private GameObject rightBtn;
	
}
