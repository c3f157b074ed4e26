/*
 * Verification window with localized titles that starts its verifier every time OnOpen fires;
 * IAPControllerV2 listens for the verifier's success.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class IAPVerifyWin : IAPWin {

	[SerializeField]
	private Text title;

	[SerializeField]
	private Text subTitle;

	public ParentVerifier verifier;

	private void Start(){
		IAPControllerV2.HandleTextUI (title, "verifyWinTitle");
		IAPControllerV2.HandleTextUI (subTitle, "verifyWinSubTitle");

		OnOpen += IAPVarifyWin_OnOpen;
	}

	private void IAPVarifyWin_OnOpen ()
	{
		this.verifier.StartVerify ();
	}
}
