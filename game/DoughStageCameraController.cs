/*
 * Keeps the newest camera controller as the static instance, destroying the older component, and
 * adds a PhysicsRaycaster when one is missing.
 */
using UnityEngine.EventSystems;

public class DoughStageCameraController : CookingStageCameraBaseController
{
    public static DoughStageCameraController instance;

    protected void Awake()
    {
        if (instance != null)
        {
            Destroy(instance);
        }
        instance = this;
        base.Awake();
        // 面皮上的滑动输入需要物理射线
        if (GetComponent<PhysicsRaycaster>() == null)
        {
            gameObject.AddComponent<PhysicsRaycaster>();
        }
    }
}
