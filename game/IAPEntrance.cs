/*
 * Shows an unlock-all purchase entry when the recipe book opens, and destroys itself when a V1
 * unlock exists, the store is off, or a purchase succeeds. Awake subscribes to the book's Opened
 * event and to "iap_success", and OnDestroy removes both. Each time the book opens, the entry
 * stays hidden until the IAP service is initialized.
 */
using UnityEngine;

public class IAPEntrance : MonoBehaviour {

    private RecipeBook book;
    // Use this for initialization
    void Awake() {
        if (RecipeBook.V1IAPUnlocked || !IAPServiceManager.HasIAP) {
            // V1中已购买解锁所有主角，或者未开启商店
            Destroy(gameObject);
            return;
        }

        book = GameObject.FindObjectOfType<RecipeBook>();
        if (book == null) {
            Destroy(gameObject);
        } else {
            //绑定打开事件
            book.Opened += Book_Opened;
        }

        //订阅购买成功消息
        GNotify.GAME.Watch("iap_success", onPurchaseSuccess, false);
    }

    void OnDestroy() {
        //反订阅打开事件
        if (book != null) {
            book.Opened -= Book_Opened;
        }

        //反订阅购买事件
        GNotify.GAME.Unwatch("iap_success", onPurchaseSuccess);
    }

    // 购买成功
    void onPurchaseSuccess() {
        Destroy(gameObject);
    }

    private void Book_Opened(object sender, System.EventArgs e) {
        if (IAPServiceManager.Current == null || !IAPServiceManager.Current.Initialized) {
            //未初始化，不展示
            this.gameObject.SetActive(false);
            return;
        } else {
            this.gameObject.SetActive(true);
        }

        UnityEngine.UI.Text text = this.GetComponentInChildren<UnityEngine.UI.Text>();
        // The price is written only into an empty label, so the first price found stays. A null
        // price becomes an empty string, so the next opening tries again.
        if (string.IsNullOrEmpty(text.text)) {
            text.text = IAPServiceManager.Current.GetPrice(IAPServiceManager.PRODUCT_UNLOCK_ALL) ?? string.Empty;
        }
    }


}
