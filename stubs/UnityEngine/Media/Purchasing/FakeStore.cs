// The stand-in's billing store (not a Unity API): no payment ever goes through and restores answer false;
// only a test's own call to CompleteNextPurchase(productId) lets the next purchase of that product succeed
// (the listener's ProcessPurchase is called with the product, which then has a receipt).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public sealed class FakeStore : IStoreController, IExtensionProvider, IAppleExtensions
    {
        static readonly List<string> approved = new List<string>();
        readonly IStoreListener listener;

        internal FakeStore(IStoreListener listener, ConfigurationBuilder builder)
        {
            this.listener = listener;
            products = new ProductCollection(builder.definitions.Select(d => new Product(d, new ProductMetadata("$0.99", d.id, "", "USD", 0.99m))));
        }

        internal void Start() => listener.OnInitialized(this, this);

        // Test-only (internal: only the tests see it): lets the next purchase of productId go through.
        internal static void CompleteNextPurchase(string productId) => approved.Add(productId);
        // Test-only: forgets approvals not used yet.
        internal static void Reset() => approved.Clear();

        public ProductCollection products { get; }
        public void InitiatePurchase(Product product)
        {
            if (product == null || products.WithID(product.definition.id) != product) { listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable); return; }
            if (!approved.Remove(product.definition.id)) { listener.OnPurchaseFailed(product, PurchaseFailureReason.PurchasingUnavailable); return; }
            product.transactionID = System.Guid.NewGuid().ToString("N");
            product.receipt = "{\"Store\":\"fake\",\"TransactionID\":\"" + product.transactionID + "\"}";
            listener.ProcessPurchase(new PurchaseEventArgs(product));
        }

        public T GetExtension<T>() => this is T t ? t : default;
        public void RestoreTransactions(System.Action<bool> callback) => callback?.Invoke(false);
    }
}
