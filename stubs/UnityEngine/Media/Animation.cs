// Stand-in of UnityEngine.Animation (legacy): no clips; Play marks a clip name as playing, a clip lasting 1 s unless wrapMode loops.
namespace UnityEngine
{
    public class Animation : Behaviour
    {
        public bool playAutomatically = true;
        public WrapMode wrapMode;
        [System.NonSerialized] string playing;
        [System.NonSerialized] float start;

        public bool isPlaying => playing != null && (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || Time.time - start < 1f);
        public bool IsPlaying(string name) => isPlaying && playing == name;
        public bool Play() => Play("");
        public bool Play(string animation) { playing = animation ?? ""; start = Time.time; return true; }
        public void Stop() => playing = null;
        public void Stop(string name) { if (playing == name) playing = null; }
    }
}
