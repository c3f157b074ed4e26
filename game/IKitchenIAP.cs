/*
 * Purchase service keyed by product id: initialize, buy, restore, and query prices. Results come
 * back through events rather than return values.
 */
using System;

/// <summary>
/// 内购服务接口（IAPServiceManager.Current）
/// </summary>
public interface IKitchenIAP
{
    bool Initialized { get; }

    event Action<string> OnMessage;
    event Action<string> PurchaseSuccess;
    event Action<string> PurchaseFailed;
    /// <summary>
    /// Carries a single success flag for the whole restore.
    /// </summary>
    event Action<bool> RestoreStatus;

    void Initialize();
    void Purchase(string id);
    void Restore();
    /// <summary>
    /// 未知商品返回null
    /// </summary>
    string GetPrice(string id);
    bool HasProduct(string id);
    void CheckRecovery();
}
