// Stand-in of UnityEngine.Purchasing.UnityPurchasing: initializes at once with the stand-in store (FakeStore).
namespace UnityEngine.Purchasing
{
    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) => new FakeStore(listener, builder).Start();
    }
}
