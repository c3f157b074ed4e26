/*
 * The root manifest object; AssetBundles stays empty when the JSON omits it.
 */
namespace Talmenix.Uno.AssetBundleManager
{
    public class ResourcesManifestData
    {
        public ResourcesAssetBundles AssetBundles { get; set; } = new ResourcesAssetBundles();
    }
}
