/*
 * Watches an AudioSource every frame until it has stopped and rewound to zero, then either
 * destroys the whole GameObject or raises OnComplete and removes only this component; Start caches
 * the source that Update polls.
 */
namespace DraveTia
{
    using System;
    using UnityEngine;

    public class AudioControl : MonoBehaviour
    {
        public event EventHandler OnComplete;

        private void Update()
        {
            // A paused source is not playing but keeps its time, so the zero check keeps a pause
            // from counting as finished.
            if (!this.aud.isPlaying && (this.aud.time == 0f))
            {
                if (this.autoDestroy)
                {
                    // On this path OnComplete is never raised.
                    UnityEngine.Object.Destroy(base.gameObject);
                }
                else
                {
                    if (this.OnComplete != null)
                    {
                        this.OnComplete(this, EventArgs.Empty);
                    }
                    // Removing the component ends polling, so OnComplete fires once while the
                    // object and its AudioSource stay.
                    UnityEngine.Object.Destroy(this);
                }
            }
        }

        public void MarkAsCrossSceneAudio()
        {
            UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
            base.gameObject.hideFlags = HideFlags.DontSave;
        }

        private void Start()
        {
            this.aud = base.GetComponent<AudioSource>();
        }

        public bool autoDestroy;
        public string key;
        private AudioSource aud;
    }
}
