// Stand-in of UnityEngine.AudioRolloffMode.
namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic }
}
