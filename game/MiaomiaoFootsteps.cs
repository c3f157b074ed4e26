/*
 * Plays footstep clip index on aud, skipped when fake or while aud is still playing.
 */
using UnityEngine;

public class MiaomiaoFootsteps : MonoBehaviour {
	public bool fake;

	public AudioClip[] footsteps;
	public AudioSource aud;

	public void PlayFootStep(int index) {
		if (fake) {
			return;
		}
		if (aud.isPlaying) {
			return;
		}
		aud.clip = footsteps[index];
		aud.Play();
	}
}
