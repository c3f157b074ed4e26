/*
 * Category picker window: after setting its localized title, the coin and recipe buttons each call
 * OpenNewWindow with their own target window and a 0.35 delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPCategorySelectWin : IAPWin {
	
	[SerializeField]
	private Text title;

	[SerializeField]
	private Button coinBtn;

	[SerializeField]
	private Button recipeBtn;

	[SerializeField]
	private IAPWin coinWin;

	[SerializeField]
	private IAPWin recipeWin;



	private void Start(){
		IAPControllerV2.HandleTextUI (this.title, "firstWinTitle");
		this.coinBtn.onClick.AddListener (delegate {
			this.OpenNewWindow(this.coinWin, 0.35f);
		});
		this.recipeBtn.onClick.AddListener(delegate {
			this.OpenNewWindow(this.recipeWin, 0.35f);
		});
	}
}
