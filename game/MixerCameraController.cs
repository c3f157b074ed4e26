using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
using DraveTia;


public class MixerCameraController : CookingStageCameraBaseController
{
    public static MixerCameraController instance;

    // Use this for initialization
    protected void Awake()
    {
        // A newer controller replaces an existing one: the old instance component is destroyed
        // and this one becomes the static instance.
        if (instance != null)
        {
            Destroy(instance);
        }
        instance = this;
        base.Awake();
    }
}
