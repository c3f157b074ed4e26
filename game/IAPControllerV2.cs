/*
 * Root of the purchase UI: it loads the shared localized text for the current language and wires
 * every direct child that selects products. It then drives the flow from selection, to parental
 * verification, to a purchasing notice, keeping the chosen id in productIdToBuy. When none of its
 * child windows is open, it destroys its own GameObject after a short timeout. The shared text is
 * cleared on destroy.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using Talmenix.Uno;

public class IAPControllerV2 : MonoBehaviour {


	public static LocalizedTextData LocalizedText{ get; private set;} 

	/// <summary>
	/// Arabic labels get a newly added BabyArabianTextSupport that receives the raw text; other
	/// languages set label.text through the indexer.
	/// </summary>
	public static void HandleTextUI (Text label, string key){
		if (Talmenix.Uno.LazyEasyAccess<Talmenix.Uno.BasicEntry>.Ins.GetLanguage () == "ar") {
			BabyArabianTextSupport tempBabyTS = label.gameObject.AddComponent<BabyArabianTextSupport> ();
			tempBabyTS.text = IAPControllerV2.LocalizedText.RawText (key);
		}else{
			label.text = IAPControllerV2.LocalizedText [key];
		}
	}

	public IAPWin firstWin;

	public IAPVerifyWin verifyWin;

	public IAPInfoWin infoWin;

	public IAPInfo info;

	public static string GetPrice(string id){
		// Returns the localized unavailable text until the service exists and has finished
		// initializing.
		if (IAPServiceManager.Current != null && IAPServiceManager.InitializeComplete) {
			return IAPServiceManager.Current.GetPrice (id);
		}
		return LocalizedText ["unavailable"];
	}



	private List<IAPWin> wins;

	private string productIdToBuy;

	private SimpleTimer closeTimer = new SimpleTimer(SimpleTimer.SimpleTimerMode.Timeout);



	private void Start(){
		LocalizedText = Resources.Load<LocalizedTextData> ("localized_text/v2/" + Talmenix.Uno.LazyEasyAccess<Talmenix.Uno.BasicEntry>.Ins.GetLanguage ());

		this.wins = new List<IAPWin> ();
		IIAPProductSelector selector;
		IAPWin win;
		for (int i = 0; i < this.transform.childCount; i++) {
			selector = this.transform.GetChild (i).GetComponent<IIAPProductSelector> ();
			if (selector != null) {
				selector.ProductSelected += this.OnProductSelected;
			}
			win = this.transform.GetChild (i).GetComponent<IAPWin> ();
			if (win != null) {
				this.wins.Add (win);
			}
		}

		this.verifyWin.verifier.Success += this.Verifier_Success;

		this.firstWin.Open ();
	}

	private void Verifier_Success (object sender, EventArgs e)
	{
		Debug.Log (productIdToBuy);
		this.verifyWin.Close();

		this.infoWin.SetInfo(LocalizedText["purchasing"]);
		this.infoWin.Open(0.35f);
	}

	/// <summary>
	/// Raised by any child selector: the selector's window closes and the verify window opens, and
	/// that window's verifier success leads to Verifier_Success.
	/// </summary>
	private void OnProductSelected (object productSelector, string productId)
	{
		this.productIdToBuy = productId;

		var win = productSelector as IAPWin;
		if (win != null) {
			win.Close();
		}

		this.verifyWin.Open(0.35f);
	}

	/// <summary>
	/// Each frame, with no collected window open, a 0.5 second timeout starts and this object is
	/// destroyed once the timeout completes. For example, when the last window closes the UI is
	/// gone 0.5 s later. Opening any window stops the timer first.
	/// </summary>
	private void Update(){
		this.closeTimer.Update ();

		bool wantStart = true;
		foreach (IAPWin win in this.wins) {
			if (win.IsOpen) {
				wantStart = false;
				break;
			}
		}
		if (wantStart) {
			if (this.closeTimer.Completed) {
				Destroy (this.gameObject);
			} else if(!this.closeTimer.IsRunning) {
				this.closeTimer.Start(0.5f);
			}
		} else{
			if (this.closeTimer.IsRunning) {
				this.closeTimer.Stop(false);
			}
		}
	}

	private void OnDestroy(){
		LocalizedText = null;
	}
}
