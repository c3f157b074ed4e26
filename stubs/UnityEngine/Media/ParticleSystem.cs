// Stand-in of UnityEngine.ParticleSystem: no particles; play state and time worked out lazily from Time.time.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        [System.NonSerialized] bool playing, paused;
        [System.NonSerialized] float startTime, pausedElapsed;

        float Elapsed => !playing ? 0f : paused ? pausedElapsed : Time.time - startTime;
        public bool isPlaying => playing && !paused;
        public bool isPaused => playing && paused;

        void Each(bool withChildren, System.Action<ParticleSystem> act)
        {
            if (!withChildren) { act(this); return; }
            foreach (var ps in GetComponentsInChildren<ParticleSystem>(true)) act(ps);
        }

        public void Play() => Play(true);
        public void Play(bool withChildren) => Each(withChildren, ps =>
        {
            if (ps.isPaused) ps.startTime = Time.time - ps.pausedElapsed;
            else if (!ps.isPlaying) ps.startTime = Time.time;
            ps.playing = true;
            ps.paused = false;
        });
        public void Stop() => Stop(true);
        public void Stop(bool withChildren) => Each(withChildren, ps => ps.playing = ps.paused = false);
        public void Simulate(float t, bool withChildren, bool restart) => Each(withChildren, ps =>
        {
            ps.pausedElapsed = (restart || !ps.playing ? 0f : ps.Elapsed) + t;
            ps.playing = ps.paused = true;
        });
    }
}
