/*
 * Hides the dictionary indexer so that a missing bundle name gives null instead of
 * KeyNotFoundException. Assigning by index needs the Dictionary base type.
 */
using System.Collections.Generic;

namespace Talmenix.Uno.AssetBundleManager
{
    /// <summary>
    /// 包名到包内容；不存在的包名返回null
    /// </summary>
    public class ResourcesAssetBundles : Dictionary<string, ResourcesAssetBundle>
    {
        public new ResourcesAssetBundle this[string name]
        {
            get
            {
                ResourcesAssetBundle ab;
                return TryGetValue(name, out ab) ? ab : null;
            }
        }
    }
}
