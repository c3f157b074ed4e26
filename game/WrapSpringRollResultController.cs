/*
 * While enabled, polls the left mouse button every frame, wherever the pointer is, and sends its
 * screen position to the sub controller's result-drag handlers.
 */
using UnityEngine;

/// <summary>
/// 卷好的春卷上的输入: 把按下、拖动、抬起的屏幕坐标交给 WrapSpringRollSubController
/// </summary>
public class WrapSpringRollResultController : MonoBehaviour
{
    private void Update()
    {
        var sub = WrapSpringRollSubController.instance;
        Vector2 position = Input.mousePosition;
        // The else-if chain sends only down on the press frame and only up on release, and slide
        // on the held frames between them.
        if (Input.GetMouseButtonDown(0))
        {
            sub.OnDragResultPointerDownInputReceived(position);
        }
        else if (Input.GetMouseButtonUp(0))
        {
            sub.OnDragResultPointerUpInputReceived(position);
        }
        else if (Input.GetMouseButton(0))
        {
            sub.OnDragResultSlideInputReceived(position);
        }
    }
}
