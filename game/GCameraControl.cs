/*
 * Singleton switch that activates the ray camera object by default and deactivates it when isStop
 * is true.
 */
using UnityEngine;

public class GCameraControl : KSingleton<GCameraControl>
{
    public GameObject rayCamera;

    public void GMaskRayCast(bool isStop = false)
    {
        if (isStop)
        {
            rayCamera.SetActive(false);
        }
        else
        {
            rayCamera.SetActive(true);
        }
    }

}
