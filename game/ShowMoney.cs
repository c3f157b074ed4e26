/*
 * Shows the saved coin balance and, after each change, animates the text from the last shown value
 * to the new one.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 金币数显示，加减金额时数字滚动到新的存档金额
/// </summary>
public class ShowMoney : MonoBehaviour
{
    public Text txt;
    int shown;

    void Start()
    {
        ShowMoneyTxt();
    }

    public void ShowMoneyTxt()
    {
        shown = GlobalIns.store.ChangeMoney(0);
        txt.text = shown.ToString();
    }

    public void ShowTweenNum(int num, bool isAdd)
    {
        int from = shown;
        shown = GlobalIns.store.ChangeMoney(isAdd ? num : -num);
        // Killing the tween by its id stops an earlier tween from overwriting the new count.
        DOTween.Kill(this);
        DOTween.To(n => txt.text = ((int)n).ToString(), from, shown, 0.5f).SetId(this);
    }
}
