/*
 * Raises OnButtonDown each time an EventSystem routes a press to this object. Releases and clicks
 * are not reported.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Talmenix.Product
{
    /// <summary>
    /// 按钮：玩家按下时触发OnButtonDown
    /// </summary>
    public class MVButton : MonoBehaviour, IPointerDownHandler
    {
        public event Action OnButtonDown;

        public void OnPointerDown(PointerEventData eventData)
        {
            if (OnButtonDown != null)
                OnButtonDown();
        }
    }
}
