using UnityEngine;

public class StirStageCameraController : CookingStageCameraBaseController
{
    public static StirStageCameraController instance;
    protected void Awake()
    {
        // Only the latest camera controller survives; an older one's component is destroyed.
        if (instance != null)
        {
            Destroy(instance);
        }
        instance = this;
        base.Awake();
    }
}
