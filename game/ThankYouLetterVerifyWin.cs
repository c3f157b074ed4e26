/*
 * Verification window for the thank-you letter flow: it localizes its titles through
 * ThankYouLetter and starts the verifier on each OnOpen. It shows the untouchable overlay only
 * between Open and Close.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class ThankYouLetterVerifyWin : IAPWin {

	[SerializeField]
	private Text title;

	[SerializeField]
	private Text subTitle;

	[SerializeField]
	private GameObject untouchableOverlay;

	public ParentVerifier verifier;

	private void Start(){
		ThankYouLetter.HandleTextUI (title, "verifyWinTitle");
		ThankYouLetter.HandleTextUI (subTitle, "verifyWinSubTitle");

		OnOpen += this.verifier.StartVerify;
	}



	public override void Open ()
	{
		base.Open ();
		this.untouchableOverlay.SetActive(true);
	}

    public override void Close()
    {
        base.Close();
        this.untouchableOverlay.SetActive(false);
    }
}
