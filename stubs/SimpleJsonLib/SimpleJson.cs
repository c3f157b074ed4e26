// Stand-in of the single-file SimpleJson library's types, which appear only in the XLua bridges' signatures: names only.
namespace SimpleJson
{
    public class JsonArray : System.Collections.Generic.List<object> { }
    public interface IJsonSerializerStrategy { }
    public class PocoJsonSerializerStrategy : IJsonSerializerStrategy { }
    public class DataContractJsonSerializerStrategy : PocoJsonSerializerStrategy { }
}
