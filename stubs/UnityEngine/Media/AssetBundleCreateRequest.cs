// Stand-in of UnityEngine.AssetBundleCreateRequest: named only in signatures of the XLua bridges.
namespace UnityEngine
{
    public class AssetBundleCreateRequest : AsyncOperation { }
}
