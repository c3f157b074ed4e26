/*
 * Runs the purchase screen for the unlock_all product. The detail window opens first, a buy click
 * swaps it for the hold-to-confirm window, and a confirmation calls the service's Purchase.
 * Service events then act on that window: failure or restore status re-enables its button,
 * messages go to the info panel, and success closes both windows and destroys the object after
 * three seconds. Awake wires the handlers and OnDestroy removes them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class IAPController : MonoBehaviour
{
    public IAPConfirmWin confirmWin = null;
    public IAPDetailWin detailWin = null;
    public IAPInfo info = null;

    public void Close()
    {
        StartCoroutine(CloseCoroutine());
    }

    void Awake()
    {
        // Without an initialized service nothing can be bought, so the object is destroyed before
        // any handler is wired.
        if (IAPServiceManager.Current == null || !IAPServiceManager.Current.Initialized)
        {
            Destroy(this.gameObject);
            return;
        }

        confirmWin.OnClose += Close;
        detailWin.OnClose += Close;
        confirmWin.Confirmed += ConfirmWin_Confirmed;
        // Both buy buttons share one handler; IAPDetailWin shows only one of them, depending on
        // HasRestoreButton.
        detailWin.buyButton.onClick.AddListener(DetailWin_BuyButton_Clicked);
        detailWin.restoreButton.onClick.AddListener(DetailWin_RestoreButton_Clicked);
        detailWin.bigBuyButton.onClick.AddListener(DetailWin_BuyButton_Clicked);
        IAPServiceManager.Current.OnMessage += IAPServiceMgr_OnMessage;
        IAPServiceManager.Current.PurchaseSuccess += IAPServiceMgr_PurchaseSuccess;
        IAPServiceManager.Current.PurchaseFailed += IAPServiceMgr_StatusChanged_Str;
        IAPServiceManager.Current.RestoreStatus += IAPServiceMgr_StatusChanged_Bool;
    }

    void Start()
    {
        detailWin.gameObject.SetActive(true);
        detailWin.Open();
    }

    IEnumerator CloseCoroutine()
    {
        yield return new WaitForSeconds(0.55f);
        Destroy(this.gameObject);
    }

    void ConfirmWin_Confirmed(object sender, System.EventArgs e)
    {
        // The button stays disabled and grey until failure or restore status arrives and
        // IAPServiceMgr_StatusChanged_Bool turns it back on.
        confirmWin.confirmButton.enabled = false;
        confirmWin.confirmButton.image.color = new Color(0.8f, 0.8f, 0.8f);
        confirmWin.label.text = IAPServiceManager.GetLocalizedString("purchasing");
        IAPServiceManager.Current.Purchase("unlock_all");
    }

    void DetailWin_BuyButton_Clicked()
    {
        detailWin.gameObject.SetActive(false);
        confirmWin.gameObject.SetActive(true);
        confirmWin.Open();
    }

    void DetailWin_RestoreButton_Clicked()
    {
        // Only the label changes here; the result comes back through RestoreStatus, which resets
        // the label to the confirm text.
        confirmWin.label.text = IAPServiceManager.GetLocalizedString("restoring");
        IAPServiceManager.Current.Restore();
    }

    void IAPServiceMgr_OnMessage(string obj) {
        info.AddInfo(obj);
    }

    void IAPServiceMgr_StatusChanged_Bool(bool obj)
    {
        confirmWin.confirmButton.enabled = true;
        confirmWin.confirmButton.image.color = Color.white;
        confirmWin.label.text = IAPServiceManager.GetLocalizedString("confirm");
    }

    void IAPServiceMgr_StatusChanged_Str(string id)
    {
        // A failed purchase takes the same reset path as a restore result; the id is ignored.
        IAPServiceMgr_StatusChanged_Bool(true);
    }

    void IAPServiceMgr_PurchaseSuccess(string id)
    {
        // Either window is closed only if it is still open, before the deferred destroy.
        if (confirmWin.IsOpen)
            confirmWin.Close();
        if (detailWin.IsOpen)
            detailWin.Close();

        // 延迟销毁
        DOVirtual.DelayedCall(3f, () =>
        {
            Destroy(this.gameObject);
        });
        
    }

    void OnDestroy()
    {
        confirmWin.OnClose -= Close;
        detailWin.OnClose -= Close;
        confirmWin.Confirmed -= ConfirmWin_Confirmed;
        // The window handlers are always removed, but the service handlers only while a service
        // instance still exists.
        if (IAPServiceManager.Current == null)
            return;
        IAPServiceManager.Current.OnMessage -= IAPServiceMgr_OnMessage;
        IAPServiceManager.Current.PurchaseSuccess -= IAPServiceMgr_PurchaseSuccess;
        IAPServiceManager.Current.PurchaseFailed -= IAPServiceMgr_StatusChanged_Str;
        IAPServiceManager.Current.RestoreStatus -= IAPServiceMgr_StatusChanged_Bool;
    }
}
