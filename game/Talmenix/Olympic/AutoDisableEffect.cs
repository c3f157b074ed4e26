/*
 * Plays the attached ParticleSystem after delay seconds, then after lifeTime more seconds destroys
 * or deactivates the object. For example, with delay 1 and lifeTime 2 it plays at about 1 s and
 * ends at about 3 s.
 */
using UnityEngine;
using XLua;

namespace Talmenix.Olympic
{
	[Hotfix]
	public class AutoDisableEffect : MonoBehaviour
	{
		public float delay;
		public float lifeTime;
		public bool autoDestroy;

		private float lifeTimeLeft;
		private float delayTime;

		private void OnEnable()
		{
			lifeTimeLeft = lifeTime;
			delayTime = delay;
		}

		/// <summary>
		/// delay is counted down in place, so it is restored here from the copy taken on enable.
		/// </summary>
		public void OnDisable()
		{
			delay = delayTime;
		}

		private void Update()
		{
			// Clamping at zero keeps both countdowns from going negative on long frames.
			delay = Mathf.Max(0, delay - Time.deltaTime);

			if (delay <= 0.0f)
			{
				if (GetComponent<ParticleSystem>().isPlaying == false)
				{
					GetComponent<ParticleSystem>().Play();
				}

				lifeTimeLeft = Mathf.Max(0, lifeTimeLeft - Time.deltaTime);
				if (lifeTimeLeft <= 0.0f)
				{
					if (autoDestroy)
					{
						Destroy(gameObject);
					}
					else
					{
						gameObject.SetActive(false);
					}
				}
			}
		}
	}
}
