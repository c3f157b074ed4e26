/*
 * Flags break-egg input on EggStirSubController's instance whenever a pointer presses this object.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;

public class EggShellController : MonoBehaviour, IPointerDownHandler {
	public void OnPointerDown(PointerEventData eventData)
	{
		EggStirSubController.instance.isBreakEggInputReceived = true;
	}
}
