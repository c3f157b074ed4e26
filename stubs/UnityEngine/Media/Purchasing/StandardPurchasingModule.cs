// Stand-in of UnityEngine.Purchasing.StandardPurchasingModule: the one store module.
namespace UnityEngine.Purchasing
{
    public class StandardPurchasingModule
    {
        static readonly StandardPurchasingModule instance = new StandardPurchasingModule();
        StandardPurchasingModule() { }
        public static StandardPurchasingModule Instance() => instance;
    }
}
