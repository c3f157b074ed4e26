// Stand-in of UnityEngine.Purchasing.PurchaseProcessingResult.
namespace UnityEngine.Purchasing
{
    public enum PurchaseProcessingResult { Complete }
}
