// Stand-in of UnityEngine.AssetBundleCreateRequest: a bundle load that is done at once.
namespace UnityEngine
{
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundleCreateRequest(AssetBundle bundle) { assetBundle = bundle; }
        public AssetBundle assetBundle { get; }
    }
}
