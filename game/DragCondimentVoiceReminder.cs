/*
 * Plays a voice clip named by voiceKey each time a DragCondimentBase on the same GameObject starts
 * a drag.
 */
using System;
using DraveTia;
using UnityEngine;

public class DragCondimentVoiceReminder : MonoBehaviour
{
	public string voiceKey;

	private void Start()
	{
		// If voiceKey is empty when Start runs, no handler is attached, so no clip ever plays.
		if (!string.IsNullOrEmpty(voiceKey))
		{
			DragCondimentBase component = GetComponent<DragCondimentBase>();
			if (component != null)
			{
				component.OnDragStart += DragCondiment_OnDragStart;
			}
		}
	}

	private void DragCondiment_OnDragStart(object sender, EventArgs e)
	{
		AudioManager.Play("audio/voice/$/" + voiceKey, AudioPlayMode.Normal, false, -1f);
	}
}
