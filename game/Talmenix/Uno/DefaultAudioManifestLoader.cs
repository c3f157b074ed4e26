/*
 * Redirects StreamingAssets paths to the configured AssetBundle root and returns the file's bytes,
 * or null when the file does not exist.
 */
using System.IO;
using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// 从本地文件读取清单；StreamingAssets下的路径从设置指定的AssetBundle目录读取
    /// </summary>
    public class DefaultAudioManifestLoader : IAudioManifestLoader
    {
        public byte[] Load(string path)
        {
            string streaming = Application.streamingAssetsPath;
            if (path.StartsWith(streaming))
                path = PathUtil.Build(AssetBundleManager.AssetBundleManager.RootPath, path.Substring(streaming.Length));
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }
    }
}
