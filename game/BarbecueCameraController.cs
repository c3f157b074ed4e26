using UnityEngine.EventSystems;

public class BarbecueCameraController : CookingStageCameraBaseController
{
    public static BarbecueCameraController instance;

/// <summary>
/// The newest instance wins: an older camera controller component is destroyed.
/// </summary>
protected new    void Awake()
    {
        if (instance!=null)
        {
            Destroy(instance);
        }
        instance = this;

        //设置相机
        base.Awake();
        // A PhysicsRaycaster is needed so pointer events reach 3D colliders like the brush.
        if (GetComponent<PhysicsRaycaster>()==null)
        {
            gameObject.AddComponent<PhysicsRaycaster>();
        }
    }
}
