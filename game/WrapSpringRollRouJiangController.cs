/*
 * Same per-frame mouse polling as the result controller, but routed to the sub controller's
 * ingredient-drag handlers.
 */
using UnityEngine;

/// <summary>
/// 拖拽肉酱的输入: 启用时把按下、拖动、抬起的屏幕坐标交给 WrapSpringRollSubController
/// </summary>
public class WrapSpringRollRouJiangController : MonoBehaviour
{
    private void Update()
    {
        var sub = WrapSpringRollSubController.instance;
        Vector2 position = Input.mousePosition;
        // A press frame sends only down and a release frame only up, while slide covers the frames
        // in between.
        if (Input.GetMouseButtonDown(0))
        {
            sub.OnDragIngredientPointerDownInputReceived(position);
        }
        else if (Input.GetMouseButtonUp(0))
        {
            sub.OnDragIngredientPointerUpInputReceived(position);
        }
        else if (Input.GetMouseButton(0))
        {
            sub.OnDragIngredientSlideInputReceived(position);
        }
    }
}
