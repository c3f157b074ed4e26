// Stand-in of UnityEngine.Purchasing.Extension.IPurchasingModule (kept in UnityEngine.Purchasing): a store module.
namespace UnityEngine.Purchasing
{
    public interface IPurchasingModule { }
}
