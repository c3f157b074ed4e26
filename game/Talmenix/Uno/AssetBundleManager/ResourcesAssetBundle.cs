/*
 * One bundle's manifest entry: the asset paths it contains, empty by default.
 */
using System.Collections.Generic;

namespace Talmenix.Uno.AssetBundleManager
{
    public class ResourcesAssetBundle
    {
        /// <summary>
        /// 包内资源路径
        /// </summary>
        public List<string> Assets { get; set; } = new List<string>();
    }
}
