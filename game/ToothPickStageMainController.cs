/*
 * A single stage entry point. On start it spawns the toothpick sub-controller prefab as its child
 * and hands it the dish type, step index, completion callback and the base class's hide/show
 * handlers.
 */
using UnityEngine.Events;
using UnityEngine;

/// <summary>
/// 牙签阶段管理器
/// </summary>
public class ToothPickStageMainController : CookingStageMainControllerBase, CookingStageInterface
{
    /// <summary>
    /// 牙签阶段单例对象
    /// </summary>
    public static ToothPickStageMainController instance;
    /// <summary>
    /// 唤醒函数
    /// </summary>
    private void Awake()
    {
        // A second copy destroys its whole GameObject, so instance keeps the first one.
        if (instance != null)
        {
            GameObject.Destroy(gameObject);
            return;
        }
        //赋值单例对象
        instance = this;
    }
    /// <summary>
    /// 开启阶段流程
    /// </summary>
    /// <param name="type">菜品的类型</param>
    /// <param name="stepIndex">所属步骤索引</param>
    /// <param name="OnCompleteCallBack">回调函数</param>
    public override void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {
        // The prefab is loaded from Resources on every start. If the asset is not a GameObject,
        // the cast gives null.
        var subContrllerObject = Instantiate(Resources.Load("Kitchen/ToothpickStage/SubController"), Vector3.zero, Quaternion.identity) as GameObject;
        //配置参数
        subContrllerObject.transform.parent = transform;
        subContrllerObject.transform.localPosition = new Vector3(-0.367f, 0.461f, 2.555f);
        subContrllerObject.transform.localEulerAngles = Vector3.zero;
        subController = subContrllerObject.GetComponent<ToothPickStageSubConroller>();
        subController.StartStageInSubController(type, OnCompleteCallBack, DisableHiddenObjects, EnableHiddenObjects, stepIndex, false);
    }
}
