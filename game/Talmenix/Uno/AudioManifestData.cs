/*
 * Groups asset-bundle descriptions under one code name and looks them up by bundle name;
 * AudioManifestV2 in turn finds these groups by code name.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Talmenix.Uno
{
    public class AudioManifestData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _codeName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<AudioAssetBundleData> _assetBundles;

        public string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }

        public List<AudioAssetBundleData> AssetBundles
        {
            get { return _assetBundles; }
            private set { _assetBundles = value; }
        }

        //构造函数
        public AudioManifestData()
        {
            // The list is created here and its setter is private, so callers can add to it but
            // never replace it, and lookups never meet a null list.
            AssetBundles = new List<AudioAssetBundleData>();
        }

        //通过名字获取AssetBundle
        public AudioAssetBundleData GetAssetBundleByName(string name)
        {
            // Linear scan with exact, case-sensitive equality; when names repeat the first match
            // wins, and null comes back when none match.
            for (int i = 0; i < AssetBundles.Count; i++)
            {
                if (AssetBundles[i].Name == name)
                {
                    return AssetBundles[i];
                }
            }

            return null;
        }
    }
}
