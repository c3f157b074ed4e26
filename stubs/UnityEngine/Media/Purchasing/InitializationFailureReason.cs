// Stand-in of UnityEngine.Purchasing.InitializationFailureReason.
namespace UnityEngine.Purchasing
{
    public enum InitializationFailureReason { }
}
