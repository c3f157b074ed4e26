// Stand-in of UnityEngine.AudioSource: no sound (each play is logged); play state and time worked out lazily from unscaled time and the clip's length.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>
        /// None of mute, volume, spatialBlend, the distances or rolloffMode changes anything here,
        /// since no sound plays; Unity applies them to the output.
        /// </summary>
        public bool loop, mute;
        public bool playOnAwake = true;
        public float volume = 1f, spatialBlend, minDistance = 1f, maxDistance = 500f;
        public AudioRolloffMode rolloffMode = AudioRolloffMode.Logarithmic;
        [System.NonSerialized] bool playing, paused;
        [System.NonSerialized] float playStart, pausedAt;

        float Length => clip != null ? clip.length : 0f;
        float Elapsed => paused ? pausedAt : Time.unscaledTime - playStart;
        bool Running => playing && clip != null && (loop || Elapsed < Length);

        public bool isPlaying => Running && !paused;
        public float time
        {
            get
            {
                if (!Running) return 0f;
                float e = Mathf.Max(0f, Elapsed);
                return loop && Length > 0f ? Mathf.Repeat(e, Length) : e;
            }
            set { if (paused) pausedAt = value; else playStart = Time.unscaledTime - value; }
        }

        void OnEnable() { if (playOnAwake && clip != null) Play(); }

        public void Play() => PlayDelayed(0f);
        public void PlayDelayed(float delay) { Debug.Log("[Audio] " + (clip != null ? clip.name : "(no clip)")); playing = true; paused = false; playStart = Time.unscaledTime + delay; }
        public void Pause() { if (isPlaying) { pausedAt = Elapsed; paused = true; } }
        public void UnPause() { if (paused) { paused = false; playStart = Time.unscaledTime - pausedAt; } }
        public void Stop() { playing = paused = false; }
    }
}
