// Stand-in of UnityEngine.AudioListener: the scene's ears (nothing to hear here).
namespace UnityEngine
{
    public sealed class AudioListener : Behaviour { }
}
