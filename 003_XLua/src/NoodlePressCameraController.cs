/*
 * Keeps one static instance: it destroys the previous holder's GameObject before taking over, then
 * runs the base Awake.
 */
using UnityEngine;

public class NoodlePressCameraController : CookingStageCameraBaseController
{
    public static NoodlePressCameraController instance;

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
