namespace Talmenix.Uno.AssetBundleManager
{
    // Type of TalmenixSigner.jsonData, which nothing reads or writes.
    public class DomainJsonData
    {
    }
}
