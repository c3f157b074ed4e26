// Stand-in of UnityEngine.Purchasing.ProductType.
namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable }
}
