/*
 * Keeps a single static instance: a later copy destroys its own object and returns before the base
 * Awake runs.
 */
using UnityEngine;
using DG.Tweening;
using XLua;

public class StirFryCameraController : CookingStageCameraBaseController
{
    public static StirFryCameraController instance;

    protected new void Awake ()
    {
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        base.Awake();
    }
}
