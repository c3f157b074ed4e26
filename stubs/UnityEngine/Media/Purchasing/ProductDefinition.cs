// Stand-in of UnityEngine.Purchasing.ProductDefinition: a product's id.
namespace UnityEngine.Purchasing
{
    public class ProductDefinition
    {
        public ProductDefinition(string id) { this.id = id; }
        public string id { get; }
    }
}
