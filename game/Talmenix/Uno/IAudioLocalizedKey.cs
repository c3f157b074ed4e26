/*
 * Supplies the string key that names the current audio language.
 */
namespace Talmenix.Uno
{
    /// <summary>
    /// 当前语言（多语言音频的语言目录名）
    /// </summary>
    public interface IAudioLocalizedKey
    {
        string GetKey();
    }
}
