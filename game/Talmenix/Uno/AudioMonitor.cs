/*
 * Watches its GameObject's AudioSource each frame and fires the assigned AudioData's Complete once
 * when playback ends. Afterwards it disposes the audio if AutoDispose is set, and it also disposes
 * any attached audio when the object is destroyed.
 */
using UnityEngine;



namespace Talmenix.Uno

{
    public class AudioMonitor : MonoBehaviour

    {

        private AudioSource _aud;

        private AudioData _data;

        // Set once Complete has fired for the current play, so it fires once per play.
        private bool _completed;



        public AudioData Data

        {

            get { return _data; }

            set

            {

                // Reassigning the same data keeps the completion flag, so Complete does not fire
                // again for that play.
                if (_data == value)

                    return;



                _data = value;

                _completed = false;

            }

        }



        public void MarkAsCrossSceneAudio()

        {

            DontDestroyOnLoad(gameObject);

        }



        private void Start()

        {

            _aud = GetComponent<AudioSource>();

        }



        private void Update()

        {

            if (Data == null)

                return;



            // A source that is stopped, at time zero and not paused counts as finished. A paused
            // source or one still playing clears the flag so the next play can complete.
            if (!_aud.isPlaying && _aud.time == 0 && !Data.IsPaused)

            {

                if (_completed)

                    return;

                _completed = true;

                // OnComplete

                Data.Complete.Invoke();



                // dispose audio.

                if (Data != null && Data.AutoDispose)

                {

                    Data.DisposeAudio();

                    Data = null;

                }

            }

            else

            {

                _completed = false;

            }

        }



        private void OnDestroy()

        {

            if (Data != null)

            {

                Data.DisposeAudio();

                Data = null;

            }

        }

    }

}
