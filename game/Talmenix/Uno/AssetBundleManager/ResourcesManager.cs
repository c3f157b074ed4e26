/*
 * Scans the manifest's bundles in dictionary order for the first one that lists the exact path. It
 * loads that bundle through the manager's cache and asks it for the asset by file name alone.
 */
using System.IO;
using UnityEngine;

namespace Talmenix.Uno.AssetBundleManager
{
    /// <summary>
    /// 按资源路径（相对AssetBundle目录，如audio_master/sfx/hit.wav）从清单中找到所在的AssetBundle，
    /// 以文件名加载资源；找不到时返回null
    /// </summary>
    public static class ResourcesManager
    {
        public static T Load<T>(string path) where T : Object
        {
            var mgr = MonoSingleton<AssetBundleManager>.Ins;
            if (mgr == null || !mgr.IsReady)
                return null;

            foreach (var pair in mgr.ResourcesManifest.Data.AssetBundles)
            {
                if (!pair.Value.Assets.Contains(path))
                    continue;
                var ab = mgr.LoadAssetBundle(pair.Key);
                // If that bundle fails to load, null is returned without trying later bundles.
                return ab != null ? ab.LoadAsset<T>(Path.GetFileName(path)) : null;
            }
            return null;
        }
    }
}
