/*
 * Waits one frame, then checks once per second until the IAP service exists and is initialized,
 * calls CheckRecovery once and removes this component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IAPRecovery : MonoBehaviour
{
    IEnumerator Start()
    {
        WaitForSeconds delay = new WaitForSeconds(1f);
        yield return null;

        while (true)
        {
            if (IAPServiceManager.Current != null && IAPServiceManager.Current.Initialized)
            {
                IAPServiceManager.Current.CheckRecovery();
                Destroy(this);
                break;
            }
            else
            {
                yield return delay;
            }
        }
    }
}
