/*
 * Animates a window open and closed with DOTween scale tweens and raises OnOpen or OnClose as each
 * one starts.
 */
using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 商店窗口：打开时激活并弹出，关闭时缩小后隐藏（0.5秒）
/// </summary>
public class IAPWin : MonoBehaviour
{
    const float ANIM_TIME = 0.5f;

    public bool IsOpen { get; private set; }

    public event Action OnOpen;
    public event Action OnClose;

    public virtual void Open()
    {
        Open(0f);
    }

    public virtual void Open(float delay)
    {
        IsOpen = true;
        gameObject.SetActive(true);
        // Kills any running tween first, so a close still in progress can't deactivate the window
        // after it reopens.
        DOTween.Kill(transform);
        transform.localScale = Vector3.zero;
        transform.DOScale(1f, ANIM_TIME).SetDelay(delay).SetEase(Ease.OutBack);
        if (OnOpen != null)
            OnOpen();
    }

    public virtual void Close()
    {
        // Unlike Open, a second call is ignored, so OnClose fires once per open.
        if (!IsOpen)
            return;
        IsOpen = false;
        DOTween.Kill(transform);
        transform.DOScale(0f, ANIM_TIME).SetEase(Ease.InBack).OnComplete(() => gameObject.SetActive(false));
        if (OnClose != null)
            OnClose();
    }

    /// <summary>
    /// 关闭本窗口，延迟后打开另一个
    /// </summary>
    protected void OpenNewWindow(IAPWin other, float delay)
    {
        Close();
        other.Open(delay);
    }
}
