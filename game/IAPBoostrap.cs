/*
 * On Awake, calls IAPServiceManager.Init unless initialization already completed; IsArabicApp
 * returning true forces the call anyway.
 */
using UnityEngine;
using Talmenix.Uno;

public class IAPBoostrap : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        if (!IAPServiceManager.InitializeComplete || BasicEntryInternalExt.IsArabicApp(LazyEasyAccess<BasicEntry>.Ins))
        {
            IAPServiceManager.Init();
        }
    }

}
