/*
 * Serializable record pairing a string key with a list of integers, whose constructor can be taken
 * over at runtime by an XLua delegate bridge.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using XLua;

[Serializable]
public  class Data
{
    public string Key;
    public List<int> Value;
    private static DelegateBridge _c__Hotfix0_ctor;
    public Data()
    {
        var hotfixDelegateBridge = _c__Hotfix0_ctor;
        // When the bridge is set, it receives the new instance and this constructor does not
        // assign Value; otherwise Value starts as an empty list.
        if(null != hotfixDelegateBridge)
        {
            hotfixDelegateBridge.__Gen_Delegate_Imp25(this);
        }
        else
        {
            Value = new List<int>();
            return;
        }
    }
}
