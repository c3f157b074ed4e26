// Stand-in of UnityEngine.Purchasing.IStoreController: the products and the purchase request.
namespace UnityEngine.Purchasing
{
    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }
}
