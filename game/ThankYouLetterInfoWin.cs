using UnityEngine;
using UnityEngine.UI;
using Talmenix.Uno;

public class ThankYouLetterInfoWin : IAPWin {

	[SerializeField]
	private Text infoText;

	public void SetInfo (string info){
		BabyArabianTextSupport tempBTS;
		// For Arabic, text goes through the label's BabyArabianTextSupport, added when it has none;
		// other languages write infoText.text directly.
		if (Talmenix.Uno.LazyEasyAccess<Talmenix.Uno.BasicEntry>.Ins.GetLanguage () == "ar") {
			tempBTS = this.infoText.gameObject.GetComponent<BabyArabianTextSupport>();
			if (tempBTS == null) {
				tempBTS = this.infoText.gameObject.AddComponent<BabyArabianTextSupport>();
			}
			tempBTS.text = info;
		}else{
			this.infoText.text = info;
		}
	}

	[SerializeField]
	private GameObject untouchableOverlay;

	public override void Open ()
	{
		// The overlay is shown while this window is open and hidden again on Close.
		base.Open ();
		this.untouchableOverlay.SetActive(true);
	}

    public override void Close()
    {
        base.Close();
        this.untouchableOverlay.SetActive(false);
    }
}
