namespace Talmenix.Uno.AssetBundleManager
{
    // Named only in XLua binder signatures.
    public enum emErrorCode
    {
    }
}
