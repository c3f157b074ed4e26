/*
 * Raises OnClick on an EventSystem click and plays the click sound only when a handler is
 * attached. Disappear stops the Animation, shows doorWindow, shrinks the button to zero over half
 * a second and enables clickFx.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
using DraveTia;

public class WelcomePlayButton : MonoBehaviour, IPointerClickHandler {
	public event EventHandler OnClick;

	public GameObject doorWindow;

	public GameObject clickFx;

	public void SetAnimationActive(bool active) {
		// Needs an Animation component on this same object.
		GetComponent<Animation>().enabled = active;
	}

	public void SetDoorWindowVisiblity(bool visible) {
		doorWindow.SetActive(visible);
	}

	/// <summary>
	/// 消失
	/// </summary>
	public void Disappear() {
		SetAnimationActive(false);
		SetDoorWindowVisiblity(true);
		transform.DOScale(Vector3.zero, 0.5f).SetEase(Ease.InBack);
		clickFx.SetActive(true);
	}

	public void OnPointerClick(PointerEventData eventData) {
		if (OnClick != null) {
			OnClick(this, new EventArgs());
			AudioManager.Play("audio/sfx/TY00_01", AudioPlayMode.Multiple);
		}
	}
}
