/*
 * Returns the raw bytes of a manifest read from a path.
 */
namespace Talmenix.Uno
{
    /// <summary>
    /// 读取v1音频清单文件，没有时返回null或空数组
    /// </summary>
    public interface IAudioManifestLoader
    {
        byte[] Load(string path);
    }
}
