using UnityEngine;

public class FryerStageCameraController : CookingStageCameraBaseController {
    public static FryerStageCameraController instance;

    protected void Awake()
    {
        // A newer camera controller replaces the old one by destroying that component.
        if (instance != null)
        {
            Destroy(instance);
        }

        instance = this;

        base.Awake();
    }
}
