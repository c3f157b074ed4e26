/*
 * Each frame that the stir input reports stirring, places the spatula on a circle of the given
 * radius around the local position it had at Awake or at the last Reset, at the input's
 * accumulated angle about the Y axis.
 */
using UnityEngine;

/// <summary>
/// 翻炒页 - 锅铲控制器：启用后，锅铲随搅拌输入的累计角度绕起始位置转动
/// </summary>
public class StirStageStirrerController : MonoBehaviour
{
    // 锅铲绕转的半径
    public float radius = 0.05f;
    Vector3 centerLocalPosition;

    void Awake()
    {
        Reset();
    }

    // 以当前位置为转动中心
    public void Reset()
    {
        centerLocalPosition = transform.localPosition;
    }

    void Update()
    {
        StirStageStirInputReceiver input = StirStageSubMainController.instance.stirInputReceiver.GetComponent<StirStageStirInputReceiver>();
        if (input.isStirring)
        {
            // Worked example: at angle 0 the offset is (0, 0, radius), and at angle 90 it is
            // (radius, 0, 0).
            transform.localPosition = centerLocalPosition + Quaternion.Euler(0, input.accumulatedAngle, 0) * Vector3.forward * radius;
        }
    }
}
