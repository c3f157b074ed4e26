/*
 * Tweens the door to doorOpenRotation or back to the rotation recorded in Start over half a
 * second, with a sound; each call first kills running tweens on the transform.
 */
using UnityEngine;
using DG.Tweening;
using DraveTia;

public class WelcomeDoor : MonoBehaviour {
	//开门的角度欧拉角
	public Vector3 doorOpenRotation;

	private Vector3 originRotation;

	// Use this for initialization
	void Start () {
		originRotation = transform.rotation.eulerAngles;
	}
	
	
	public void Open() {
		transform.DOKill();
		AudioManager.Play("audio/sfx/CJ00_01");

		transform.DORotate(doorOpenRotation, 0.5f);
	}

	public void Close() {
		transform.DOKill();
		AudioManager.Play("audio/sfx/CJ00_07");

		transform.DORotate(originRotation, 0.5f).SetEase(Ease.InBack);
	}
}
