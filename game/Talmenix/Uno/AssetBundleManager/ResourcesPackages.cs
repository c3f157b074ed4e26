namespace Talmenix.Uno.AssetBundleManager
{
    // Named only in XLua binder signatures.
    public class ResourcesPackages
    {
    }
}
