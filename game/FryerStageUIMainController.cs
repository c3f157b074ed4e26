/*
 * Wires the fryer stage's UI input to FryerStageSubController.instance. The ingredient drag
 * receiver forwards its press, drag and release positions, and the basket receiver forwards its
 * whole release record. The lower-basket button only sets a flag that other code polls.
 */
using UnityEngine.UI;

/// <summary>
/// 油炸阶段 UI: 把拖拽食材、抖动纸篮的滑动输入交给 FryerStageSubController, 记录放下纸篮按钮
/// </summary>
public class FryerStageUIMainController : CookingStageBaseUIMainController
{
    public SlideInputReceiver dragIngredientInputReceiver;
    public SlideInputReceiver shakeBasketInputReceiver;
    public Button lowerBasketButton;

    public bool isBasketLowerInputReceived;

    private void Awake()
    {
        // These lambdas read instance when an event fires, so the sub controller only has to exist
        // once input arrives, not during Awake.
        dragIngredientInputReceiver.onPointerDownInputReceivedCallBack.AddListener(r => FryerStageSubController.instance.OnDragIngredientPointerDown(r.pointerDownPosition));
        dragIngredientInputReceiver.onDragInputReceivedCallBack.AddListener(r => FryerStageSubController.instance.OnDragIngredientSlide(r.currentPointerPosition));
        dragIngredientInputReceiver.onPointerUpInputReceivedCallBack.AddListener(r => FryerStageSubController.instance.OnDragIngredientPointerUp(r.pointerUpPosition));
        shakeBasketInputReceiver.onPointerUpInputReceivedCallBack.AddListener(r => FryerStageSubController.instance.OnShakeBasketPointerUp(r));
        // The flag stays true until SwitchUICollection resets it, so one click is seen by every
        // later poll.
        lowerBasketButton.onClick.AddListener(() => isBasketLowerInputReceived = true);
    }

    public override void SwitchUICollection(string stepName)
    {
        // 每次显示放下纸篮的界面都要重新等待按钮
        isBasketLowerInputReceived = false;
        base.SwitchUICollection(stepName);
    }
}
