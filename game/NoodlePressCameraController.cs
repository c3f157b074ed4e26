using UnityEngine;

public class NoodlePressCameraController : CookingStageCameraBaseController
{
    public static NoodlePressCameraController instance;

    protected void Awake()
    {
        // A newer camera controller replaces the old one, destroying the old component.
        if (instance != null)
        {
            Destroy(instance);
        }
        instance = this;

        base.Awake();
    }
}
