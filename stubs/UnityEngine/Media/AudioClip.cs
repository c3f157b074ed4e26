// Stand-in of UnityEngine.AudioClip: a silent clip with a name and a length (1 s for a placeholder).
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        internal AudioClip() { }

        public int samples { get; private set; } = 44100;
        public int channels { get; private set; } = 1;
        public int frequency { get; private set; } = 44100;
        public float length => frequency > 0 ? (float)samples / frequency : 0f;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
    }
}
