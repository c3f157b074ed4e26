/*
 * Plays a voice line named by voiceKey whenever the sibling PlaneDragging starts a drag; it does
 * nothing when none exists.
 */
using System;
using DraveTia;
using UnityEngine;

public class IngredientDragVoiceReminder : MonoBehaviour
{
	public string voiceKey;

	private void Start()
	{
		PlaneDragging component = GetComponent<PlaneDragging>();
		if (component != null)
		{
			component.OnDragStart += OnDragStart;
		}
	}

	private void OnDragStart(object sender, EventArgs e)
	{
		AudioManager.Play("audio/voice/$/" + voiceKey, false);
	}
}
