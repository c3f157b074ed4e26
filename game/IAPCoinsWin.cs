/*
 * Coin pack window that fills each group with a coin amount and a store price, then reports the
 * chosen pack id to ProductSelected listeners. Amounts come from a static list loaded once per run
 * and shared by all instances. The pack id travels in the buy button's object name and is read
 * back on click.
 */
using System;
using System.Collections.Generic;
using Talmenix.Uno;
using UnityEngine;
using UnityEngine.UI;

public class IAPCoinsWin : IAPWin, IIAPProductSelector
{
	/// <summary>
	/// Filled on the first Open; if coins_config fails to load it stays empty and is never
	/// reloaded, because it is no longer null.
	/// </summary>
	static List<int> configs;

	[SerializeField]
	private Text title;

	[SerializeField]
	private Transform[] groups;

	[SerializeField]
	private IAPWin verifyWin;



	public event Action<object, string> ProductSelected;



	private void Start()
	{
		IAPControllerV2.HandleTextUI(this.title, "coinsWinTitle");
	}

	public override void Open(float delay)
	{
		base.Open(delay);

		if (configs == null)
		{
			configs = new List<int>();

			LocalizedTextData configData = Resources.Load<LocalizedTextData>("coins_config");
			if (configData != null)
			{
				int tempInt;
				for (int i = 0; i < 3; i++)
				{
					tempInt = int.Parse(configData.RawText("coins" + i));
					configs.Add(tempInt);
				}
			}
		}

		Transform temp;
		// Group i is paired with configs[i] and with product id coins plus i, so group order must
		// match the coins0, coins1 and coins2 entries.
		for (int i = 0; i < this.groups.Length; i++)
		{
			temp = this.groups[i].Find("num_txt");
			if (temp != null)
			{
				Text num_txt = temp.GetComponent<Text>();
				num_txt.text = configs[i].ToString();
			}

			temp = this.groups[i].Find("buy_btn");
			if (temp != null)
			{
				Button buyBtn = temp.GetComponent<Button>();
				Text buyBtnText = temp.GetComponentInChildren<Text>();
				ButtonEvent buyBtnEvent = buyBtn.gameObject.AddComponent <ButtonEvent>();
				buyBtnEvent.Click += this.BuyButton_OnClick;
				buyBtn.gameObject.name += ":coins" + i;

				buyBtnText = temp.GetComponentInChildren<Text>();
				buyBtnText.text = IAPControllerV2.GetPrice("coins" + i);
			}
		}
	}

	private void BuyButton_OnClick(object sender, EventArgs e)
	{
		ButtonEvent btnEvent = sender as ButtonEvent;
		string btnName = btnEvent.gameObject.name;
		// Keeps the text after the first colon, e.g. buy_btn:coins1 gives coins1.
		int spilt = btnName.IndexOf(":");
		btnName = btnName.Substring(spilt + 1);
		if (this.ProductSelected != null)
		{
			this.ProductSelected(this, btnName);
		}
	}
}
