// Stand-in of UnityEngine.Purchasing.IAppleExtensions: the App Store's restore call.
using System;

namespace UnityEngine.Purchasing
{
    public interface IAppleExtensions
    {
        void RestoreTransactions(Action<bool> callback);
    }
}
