using UnityEngine;
using UnityEngine.EventSystems;
using DraveTia;


/// <summary>
/// 牙签阶段相机类
/// </summary>
public class ToothPickCameraController :CookingStageCameraBaseController
{
    /// <summary>
    /// 牙签相机的单例对象
    /// </summary>
    public static ToothPickCameraController instance;
    /// <summary>
    /// 唤醒函数
    /// </summary>
    protected void Awake()
    {
        // A newer camera replaces the old one: the previous instance component is destroyed so
        // instance always points at the latest camera.
        if (instance != null)
        {
            //销毁相机
            GameObject.Destroy(instance);
        }
        //设置牙签相机的单例对象
        instance = this;
        // The base setup runs after instance is assigned, so instance is already set when it runs.
        base.Awake();
        //获取物理射线
        if (GetComponent<PhysicsRaycaster>() == null)
        {
            //添加射线检测
            gameObject.AddComponent<PhysicsRaycaster>();
        }
    }
}
