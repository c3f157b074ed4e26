/*
 * A recipe-book button that opens the book through RecipeManager when clicked and can pulse its
 * scale as a hint. IsLock and IsPlayMoney block clicks. ClickBooKBut sets IsLock itself, so other
 * code must clear it. A notDirect click passes keyType's name to jump to that dish, and click then
 * reverts to direct.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 菜谱按钮：点击打开菜谱（notDirect时翻到keyType那道菜）
/// </summary>
public class CookBookBtn : MonoBehaviour
{
    public DishesType keyType { get; set; }
    public bool IsPay, IsPlayMoney, IsLock;
    public ClickType click;

    void Awake()
    {
        var button = GetComponent<Button>();
        if (button != null)
            button.onClick.AddListener(ClickBooKBut);
    }

    /// <summary>
    /// 新菜谱提示：抖动按钮
    /// </summary>
    public void ShakeCookBook()
    {
        Sequence sequence = DOTween.Sequence();
        sequence.Append(transform.DOScale(Vector3.one * 1.2f, 0.3f));
        sequence.Append(transform.DOScale(Vector3.one, 0.3f));
    }

    /// <summary>
    /// 菜谱已打开或正在付钱时不响应
    /// </summary>
    public void ClickBooKBut()
    {
        if (IsLock || IsPlayMoney)
            return;
        IsLock = true;
        RecipeManager.Instance.LoadBookData(click == ClickType.notDirect ? keyType.ToString() : null, click);
        click = ClickType.direct;
    }
}
