/*
 * Cutting-board stage UI, kept in a static instance on Awake. It holds the input receivers that
 * chop and cut steps read, plus the two guide lines. The update methods place a line between two
 * screen points. The three-argument SwitchUICollection ignores its points and only switches
 * collections.
 */
using UnityEngine;

/// <summary>
/// 砧板页 - UI 主控制器：各步骤的输入区域和切割引导线
/// </summary>
public class CuttingBoardStageUIMainController : CookingStageBaseUIMainController
{
    public static CuttingBoardStageUIMainController instance;

    // 当前刀具上的点击输入（由刀具预设提供）
    public TapInputReceiver chopInputReceiver { get; set; }

    public SlideInputReceiver chopCutUIInputReceiver;
    public SlideInputReceiver cutUIInputReceiver;
    public SlideInputReceiver cutsideUIInputReceiver;
    public SlideInputReceiver brushUIInputReceiver;
    public SlideInputReceiver handleUIInputReceiver;

    // 切割引导线（CutStep）与剁切引导线（ChopCutStep）
    public RectTransform cutline;
    public RectTransform chopCutline;

    void Awake()
    {
        instance = this;
    }

    // 显示步骤 UI；引导线已由 UpdateChopCutline 画在两点之间，移动 UI 会把引导线带偏
    public void SwitchUICollection(string stepName, Vector2 cutUp, Vector2 cutDown)
    {
        SwitchUICollection(stepName);
    }

    public void UpdateChopCutline(Vector2 up, Vector2 down, Vector3 imageScale)
    {
        PlaceLine(chopCutline, up, down, imageScale);
    }

    public void UpdateCutline(Vector2 tip, Vector2 end, Vector3 imageScale)
    {
        PlaceLine(cutline, tip, end, imageScale);
    }

    // 引导线上的动画从头播放
    public void RestartCutlineAnimation()
    {
        // GetComponentsInChildren skips inactive objects, so only active tweens restart.
        foreach (LDFWTweenBase tween in cutline.GetComponentsInChildren<LDFWTweenBase>())
            tween.Play();
    }

    // 引导线图片：中心在两点中间，长度为两点距离，沿两点方向旋转
    private void PlaceLine(RectTransform line, Vector2 a, Vector2 b, Vector3 imageScale)
    {
        // For a=(100,200) and b=(300,200), this gives centre (200,200), width 200 and angle 0°.
        // With b straight above a, the angle is 90°. The height is kept.
        line.position = (a + b) / 2;
        line.sizeDelta = new Vector2((b - a).magnitude, line.sizeDelta.y);
        line.localEulerAngles = new Vector3(0, 0, Mathf.Atan2(b.y - a.y, b.x - a.x) * Mathf.Rad2Deg);
        line.localScale = imageScale;
    }
}
