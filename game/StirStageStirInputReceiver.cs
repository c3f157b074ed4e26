/*
 * Turns spin input into stirring state. A frame counts as stirring only when its spin is larger
 * than the minimum. The running total restarts each time the component is enabled.
 */
using UnityEngine;
using DraveTia;

/// <summary>
/// 搅拌页 - 搅拌输入接收器
/// </summary>
public class StirStageStirInputReceiver : SpinInputReceiver
{
    //累计的角度
    public float accumulatedAngle;
    //总累计的角度
    public float totalAccumulatedAngle;
    //是否在搅拌
    public bool isStirring;
    //每帧搅拌的最小角度
    public float minimumSpinAnglePerFrame = 0f;

    //重写父级方法
    public override void OnPointerInputReceived(bool isDown)
    {
        base.OnPointerInputReceived(isDown);

        if (isDown)
        {
            //鼠标按下事件已从挥动输入控制器中被消化
        }
        else
        {
            // Releasing the pointer always ends stirring, whatever the last spin was.
            isStirring = false;
        }
    }

    //启用事件
    public void OnEnable()
    {
        totalAccumulatedAngle = 0f;
    }

    public override void OnSpinInputReceived(float lastSpinAngle, float accumulatedSpinAngle)
    {
        base.OnSpinInputReceived(lastSpinAngle, accumulatedSpinAngle);
        // 每帧移动角度超过最小角度时，认为正在挥动
        if (Mathf.Abs(lastSpinAngle) > minimumSpinAnglePerFrame)
        {
            isStirring = true;
            //设置累计的角度
            accumulatedAngle = accumulatedSpinAngle;
            // The signed angle is added, so opposite turns cancel: +10 then -4 gives a total of 6.
            totalAccumulatedAngle += lastSpinAngle;
        }
        else
        {
            isStirring = false;
        }
    }
}
