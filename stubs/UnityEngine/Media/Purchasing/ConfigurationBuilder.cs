// Stand-in of UnityEngine.Purchasing.ConfigurationBuilder: collects the product definitions to initialize with.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();
        ConfigurationBuilder() { }

        public static ConfigurationBuilder Instance(StandardPurchasingModule first) => new ConfigurationBuilder();
        /// <summary>
        /// The type and storeIDs are dropped here; Unity keeps them in the product's definition.
        /// </summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            definitions.RemoveAll(d => d.id == id);
            definitions.Add(new ProductDefinition(id));
            return this;
        }
    }
}
