// Stand-in of UnityEngine.AudioClip: a silent placeholder clip with a name, 1 s long.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        internal AudioClip() { }

        public float length => 1f;
    }
}
