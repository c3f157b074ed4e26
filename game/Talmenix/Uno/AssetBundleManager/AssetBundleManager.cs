/*
 * A singleton that loads the manifest from RootPath in Awake and then serves AssetBundles from the
 * same directory by name. Each loaded bundle is cached until the manager is destroyed. IsReady
 * stays false when the manifest file is missing, and ResourcesManager checks IsReady before any
 * lookup. RootPath is read from settings on every access, so changing assetbundle_path later
 * affects only bundles not yet cached.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Talmenix.Uno.AssetBundleManager
{
    /// <summary>
    /// 从设置"assetbundle_path"指定的目录（默认StreamingAssets）读取资源清单和AssetBundle。
    /// 清单为目录下的resourcesmanifest.json：{"AssetBundles":{"包名":{"Assets":["资源路径",...]}}}
    /// </summary>
    public class AssetBundleManager : MonoSingleton<AssetBundleManager>
    {
        public const string MANIFEST_FILE_NAME = "resourcesmanifest.json";

        private Dictionary<string, AssetBundle> _bundles = new Dictionary<string, AssetBundle>();

        public static string RootPath
        {
            get { return AppSettings.Current.GetString("assetbundle_path", Application.streamingAssetsPath); }
        }

        public bool IsReady { get; private set; }

        public ResourcesManifest ResourcesManifest { get; private set; }

        protected override void Awake()
        {
            base.Awake();
            string path = PathUtil.Build(RootPath, MANIFEST_FILE_NAME);
            if (!File.Exists(path))
            {
                Debug.LogError("找不到资源清单: " + path);
                return;
            }
            ResourcesManifest = new ResourcesManifest(File.ReadAllText(path));
            IsReady = true;
        }

        /// <summary>
        /// 加载（并缓存）AssetBundle，失败时返回null
        /// </summary>
        public AssetBundle LoadAssetBundle(string name)
        {
            AssetBundle ab;
            // A cached null from a failed load is retried on the next call.
            if (!_bundles.TryGetValue(name, out ab) || ab == null)
            {
                ab = AssetBundle.LoadFromFile(PathUtil.Build(RootPath, name));
                _bundles[name] = ab;
            }
            return ab;
        }

        protected override void OnDestroy()
        {
            foreach (var ab in _bundles.Values)
            {
                // Unload(false) frees the bundle data but keeps any assets already loaded from it.
                if (ab != null) ab.Unload(false);
            }
            base.OnDestroy();
        }
    }
}
