/*
 * Plays a voice clip named by voiceKey each time the sibling CondimentV2Base starts a drag; an
 * empty key or a missing component subscribes nothing.
 */
using DraveTia;
using UnityEngine;

public class CondimentV2VoiceReminder : MonoBehaviour
{
	public string voiceKey;

	private void Start()
	{
		if (string.IsNullOrEmpty(voiceKey))
			return;

		CondimentV2Base condimentV2Base = GetComponent<CondimentV2Base>();

		if (condimentV2Base != null)
		{
			condimentV2Base.OnDragStart += Condiment_DragStart;
		}
	}

	private void Condiment_DragStart(object sender, System.EventArgs e)
	{
		AudioManager.Play("audio/voice/$/" + voiceKey);
	}
}
