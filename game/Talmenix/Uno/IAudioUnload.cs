/*
 * Releases loaded audio, either the named clips or all of them.
 */
namespace Talmenix.Uno
{
    /// <summary>
    /// 能卸载已加载音频的加载器
    /// </summary>
    public interface IAudioUnload
    {
        void Unload(params string[] names);

        void UnloadAll();
    }
}
