/*
 * Keeps one live stir-stage camera: a newer instance destroys the previous one's GameObject and
 * then runs base Awake.
 */
using UnityEngine;

public class StirStageCameraController : CookingStageCameraBaseController
{
    public static StirStageCameraController instance;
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
