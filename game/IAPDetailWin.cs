/*
 * Configures the details window: without restore support only the big buy button shows, and the
 * unlock_all price appears, or UNAVAILABLE when none is returned.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPDetailWin : IAPWin {
    public Button buyButton;
    public Button restoreButton;
    public Button bigBuyButton;
    public Text price;

    void Start()
    {
        if (!IAPServiceManager.HasRestoreButton)
        {
            restoreButton.gameObject.SetActive(false);
            buyButton.gameObject.SetActive(false);

            bigBuyButton.gameObject.SetActive(true);
        }

        price.text = IAPServiceManager.Current.GetPrice("unlock_all") ?? "UNAVAILABLE";
    }
}
