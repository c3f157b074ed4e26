// Stand-in of UnityEngine.Purchasing.PurchaseFailureReason.
namespace UnityEngine.Purchasing
{
    /// <summary>
    /// ProductUnavailable is 1 here, 2 in Unity.
    /// </summary>
    public enum PurchaseFailureReason { PurchasingUnavailable, ProductUnavailable }
}
