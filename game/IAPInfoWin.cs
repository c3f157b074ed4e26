/*
 * Window whose only addition is a label set through SetInfo.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPInfoWin : IAPWin {

	[SerializeField]
	private Text label;

	public void SetInfo(string info){
		this.label.text = info;
	}
}
