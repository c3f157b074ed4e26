/*
 * A scale transition kept in the static Ins. It starts at zero scale. Each call kills running
 * tweens, scales to one for In or to zero otherwise, then runs the callback.
 */
using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 奇奇转场：In放大遮住屏幕，Out缩小揭开，结束后回调
/// </summary>
public class ControlUV : MonoBehaviour
{
    public static ControlUV Ins;
    public float duration = 0.5f;

    void Awake()
    {
        Ins = this;
        transform.localScale = Vector3.zero;
    }

    void OnDestroy()
    {
        if (Ins == this)
            Ins = null;
    }

    public void StartQiQiAnima(UVAnimaType type, Action onDone)
    {
        transform.DOKill();
        transform.DOScale(type == UVAnimaType.In ? Vector3.one : Vector3.zero, duration).OnComplete(() =>
        {
            if (onDone != null)
                onDone();
        });
    }
}
