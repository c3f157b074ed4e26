/*
 * On the frame the primary mouse button goes down, tests the cached child collider with
 * FFU.DoRaycastFromMouse; on a true result it fires the child animator's "tap" trigger and plays
 * the sfxKey sound.
 */
using UnityEngine;
using DraveTia;

public class FloatingObjectTapMove : MonoBehaviour {
	public string sfxKey;

	private Collider collider;
	private Animator anim;
	// Use this for initialization
	void Start () {
		 // Both lookups are cached once here, so the child collider and animator must exist before
		 // Start.
		 collider = GetComponentInChildren<Collider>();
		 anim = GetComponentInChildren<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			if (FFU.DoRaycastFromMouse(collider, float.PositiveInfinity, Physics.DefaultRaycastLayers)) {
				anim.SetTrigger("tap");
				AudioManager.Play("audio/sfx/" + sfxKey, AudioPlayMode.Multiple);
			}
		}
	}
}
