/*
 * Keeps the newest camera controller as the static instance, destroying the previous instance's
 * object first.
 */
using UnityEngine;

public class FryerStageCameraController : CookingStageCameraBaseController {
    public static FryerStageCameraController instance;

    protected void Awake()
    {
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }

        instance = this;

        base.Awake();
    }
}
