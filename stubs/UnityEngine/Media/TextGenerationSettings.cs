// Stand-in of UnityEngine.TextGenerationSettings: text layout settings (appears only in signatures).
namespace UnityEngine
{
    public struct TextGenerationSettings
    {
    }
}
