/*
 * Base for windows that tracks only whether Open or Close was called last.
 */
using UnityEngine;

/// <summary>
/// 窗口基类：记录打开状态
/// </summary>
public class WinBase : MonoBehaviour
{
    public bool IsOpen { get; private set; }

    public virtual void Open()
    {
        IsOpen = true;
    }

    public virtual void Close()
    {
        IsOpen = false;
    }
}
