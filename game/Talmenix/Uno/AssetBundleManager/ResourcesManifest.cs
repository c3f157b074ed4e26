/*
 * Parses the manifest JSON with default options. A literal null document gives an empty manifest,
 * while invalid JSON throws.
 */
using System.Text.Json;

namespace Talmenix.Uno.AssetBundleManager
{
    /// <summary>
    /// AssetBundle资源清单
    /// </summary>
    public class ResourcesManifest
    {
        public ResourcesManifest(string json)
        {
            Data = JsonSerializer.Deserialize<ResourcesManifestData>(json) ?? new ResourcesManifestData();
        }

        public ResourcesManifestData Data { get; private set; }
    }
}
