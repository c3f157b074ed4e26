using UnityEngine;

#if !MODULE_INDEPENDENT
using Talmenix.Uno;
#endif

/// <summary>
/// 内购管理器入口
/// n移植时使用 MODULE_INDEPENDENT 进行控制哪些内购可以使用的宏（目前未使用）
/// </summary>
public class IAPServiceManager {
#region 配置
    /// <summary>
    /// 解锁全部食谱
    /// </summary>
    public const string PRODUCT_UNLOCK_ALL = "unlock_all";
    /// <summary>
    /// 解锁单份食谱
    /// </summary>
    public const string PRODUCT_MORE_RECIPE = "more_recipe";
    /// <summary>
    /// 金币购买前缀。大于前缀的最后一位为数量
    /// </summary>
    public const string PRODUCT_COINS_PREFIX = "coins";

    /// <summary>
    /// V0.3.4兼容解锁所有的Key
    /// </summary>
    public const string ALL_RECIPE_UNLOCKED_KEY = "IAP_UNLOCK_ALL";
#endregion

    private static bool initializeComplete = false;

    public static bool InitializeComplete
    {
        get { return initializeComplete; }
        private set { initializeComplete = value; }
    }

    private static IKitchenIAP current;
    public static IKitchenIAP Current {
        get { return current; }
        private set { current = value; }
    }

    #region 国际化
    private static LocalizedTextData ltd;

    public static string GetLocalizedString(string key) {
#if !MODULE_INDEPENDENT
        //特殊处理阿拉伯语
        if (BasicEntry.Ins.GetLanguage() == "ar")
            return ArabicSupport.ArabicFixer.Fix(ltd[key]);
#endif

        //for other language
        return ltd[key];
    }
    #endregion

    public static void Init() {
        if (InitializeComplete)
            return;
        ltd = Resources.Load<LocalizedTextData>("localized_text/iap/" + BasicEntry.Ins.GetLanguage());

        if (HasIAP) {
            #region if it has IAP
            if (IsUnityIAP) {
                Current = new KitchenIAPUnity();
            }
            else if (BasicEntry.Ins.Channel() == BabyChannel.IQIYI)
            {
            }
            #endregion
        }

        if (Current != null)
        {
            Debug.Log("当前IAP系统: " + Current.ToString());
            Current.Initialize();
        }
        else {
            Debug.Log("当前渠道不存在IAP系统");
        }
        InitializeComplete = true;
    }

    #region 供外部使用的接口

    /// <summary>
    /// 是否是 Unity IAP
    /// </summary>
    public static bool IsUnityIAP {
        get {
#if !MODULE_INDEPENDENT 
            //目前Unity IAP支持的平台
            if (BasicEntry.Ins.IsAndroidPlatform()) {
                return BasicEntry.Ins.Channel() == BabyChannel.TalmenixPlayAndroid;
            }
            else if (BasicEntry.Ins.IsIOSPlatform()) {
                return true;
            }
#endif
            return false;
        }
    }

    /// <summary>
    /// 当前渠道是否具备IAP
    /// </summary>
    public static bool HasIAP {
        get {
            return false;
        }
    }

    /// <summary>
    /// 是否需要恢复按钮
    /// 为了解决Unity IAP的审核需要
    /// </summary>
    public static bool HasRestoreButton {
        get {
            bool result = Application.isEditor ||
#if !MODULE_INDEPENDENT
                BasicEntry.Ins.IsIOSPlatform() ||
                BasicEntry.Ins.Channel() == BabyChannel.IQIYI
#else
                false
#endif
                ;

            return result;
        }
    }


    /// <summary>
    /// V1是否已购买解锁所有
    /// </summary>
    public static bool V1IAPUnlocked {
        get {
            return PlayerPrefs.GetInt(ALL_RECIPE_UNLOCKED_KEY) > 0;
        }
    }
    #endregion
}
