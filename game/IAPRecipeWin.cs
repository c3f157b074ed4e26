/*
 * Single recipe pack window: it shows a localized description with the recipe count highlighted,
 * and a store price refreshed on each open. Its buy and restore buttons are taken from the frame
 * that matches the platform's restore support. Buy reports product id recipe to ProductSelected
 * listeners, while restore only shows a restoring message.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Talmenix.Uno;

public class IAPRecipeWin : IAPWin, IIAPProductSelector
{
	private const int NUM_RECIPE = 4;

	[SerializeField]
	private Text title;

	[SerializeField]
	private Text desc;

	[SerializeField]
	private Text price;

	[SerializeField]
	private Transform aplFrame;

	[SerializeField]
	private Transform nonAplFrame;

	[SerializeField]
	private IAPInfoWin infoWin;


	private Button restoreBtn;

	private Button buyBtn;
	
	public event Action<object, string> ProductSelected;

	private void Start()
	{
		IAPControllerV2.HandleTextUI(this.title, "recipeWinTitle");

		string descText = IAPControllerV2.LocalizedText.RawText("recipeWinDesc");
		// Inserts the count into {0} as red rich text, e.g. <color=#ff0000>4</color>.
		descText = string.Format(descText, "<color=#ff0000>" + NUM_RECIPE + "</color>");
		if (Talmenix.Uno.LazyEasyAccess<Talmenix.Uno.BasicEntry>.Ins.GetLanguage () == "ar") {
			BabyArabianTextSupport tempBabyTS = this.desc.gameObject.AddComponent<BabyArabianTextSupport>();
			tempBabyTS.text = descText;
		}else{
			this.desc.text = descText;
		}
		
		// Both frames are hidden first, so only the one chosen by HasRestoreButton stays active.
		this.aplFrame.gameObject.SetActive(false);
		this.nonAplFrame.gameObject.SetActive(false);
		Transform currFrame = IAPServiceManager.HasRestoreButton ? this.aplFrame : this.nonAplFrame;
		currFrame.gameObject.SetActive(true);

		Transform temp = currFrame.Find("buy_btn");
		Transform temp1 = currFrame.Find("restore_btn");
		// Either button may be absent from the chosen frame; a missing one stays null and gets no
		// listener or text.
		this.buyBtn = temp ? temp.GetComponent<Button> () : null;
		this.restoreBtn = temp1 ? temp1.GetComponent<Button> () : null;

		if (this.buyBtn != null)
		{
			this.buyBtn.onClick.AddListener(this.BuyBtn_OnClick);
			IAPControllerV2.HandleTextUI (this.buyBtn.GetComponentInChildren<Text> (), "recipeWinBuy");
		}

		if (this.restoreBtn != null)
		{
			this.restoreBtn.onClick.AddListener(this.RestoreBtn_OnClick);
			IAPControllerV2.HandleTextUI (this.restoreBtn.GetComponentInChildren<Text> (), "recipeWinRestore");
		}
	}

	public override void Open(float delay)
	{
		base.Open(delay);

		// The price is looked up under id more_recipe, while a buy reports recipe.
		this.price.text = IAPControllerV2.GetPrice("more_recipe");
	}

	private void BuyBtn_OnClick()
	{
		if (this.ProductSelected != null)
		{
			this.ProductSelected(this, "recipe");
		}
	}

	private void RestoreBtn_OnClick()
	{
		this.infoWin.SetInfo(IAPControllerV2.LocalizedText["restoring"]);
		this.OpenNewWindow(this.infoWin, 0.35f);
	}
}
