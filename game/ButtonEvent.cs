/*
 * Re-raises the required Button's onClick as a Click event with this component as sender. Nothing
 * is raised when there are no subscribers.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 把Button的点击转为带sender的事件，sender为本组件
/// </summary>
[RequireComponent(typeof(Button))]
public class ButtonEvent : MonoBehaviour
{
    public event EventHandler Click;

    void Awake()
    {
        GetComponent<Button>().onClick.AddListener(() =>
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        });
    }
}
