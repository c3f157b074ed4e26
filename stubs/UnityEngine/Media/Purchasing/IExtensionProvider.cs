// Stand-in of UnityEngine.Purchasing.IExtensionProvider: hands out store extensions.
namespace UnityEngine.Purchasing
{
    public interface IExtensionProvider
    {
        T GetExtension<T>();
    }
}
