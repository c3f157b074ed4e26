// Stand-in of UnityEngine.AssetBundleRequest: an asset load that is done at once.
namespace UnityEngine
{
    public class AssetBundleRequest : AsyncOperation
    {
        internal AssetBundleRequest(Object asset) { this.asset = asset; }
        public Object asset { get; }
        public Object[] allAssets => asset != null ? new[] { asset } : new Object[0];
    }
}
