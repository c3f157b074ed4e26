/*
 * Tracks per-id cooking progress. `makeList` holds each id's required step count and `stepDict`
 * holds the steps done so far. `InitProcessCount` must run first for an id. `NextProcess` then
 * advances its step and fires callbacks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 制作工序类
/// </summary>
public class MakeEngineering
{
    private Dictionary<string, int> stepDict;
    private Dictionary<string, int> makeList;

    public MakeEngineering()
    {
        stepDict = new Dictionary<string, int>();
        makeList = new Dictionary<string, int>();
    }

    /// <summary>
    /// 设置具体制作工艺
    /// </summary>
    /// <param name="processCount"></param>
    public void InitProcessCount(string id,int processCount)
    {
        // A repeat call for the same id is ignored, so the first count and the current progress
        // are kept.
        if (!makeList.ContainsKey(id))
        {
            makeList.Add(id, processCount);
            stepDict.Add(id, 0);
        }
       
    }

    /// <summary>
    /// 取出这个种类的菜还需要多少道工艺
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    int GetNeedProcess(string id)
    {
        // An unknown id yields -1.
        foreach (var item in makeList)
        {
            if (item.Key == id)
            {
                return item.Value;
            }
        }
        return -1;

    }
    /// <summary>
    /// 完成某道工序，修改制作进度
    /// </summary>
    /// <param name="id"></param>
    /// <param name="value"></param>
    public void SetMakeProcess(string id,int value)
    {
        // The indexer adds a missing id, giving it progress but no required count.
        stepDict[id] = value;
    }

    /// <summary>
    /// 获取制作进度
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public int GetMakeProcess(string id)
    {
        if(stepDict.ContainsKey(id))
        return stepDict[id];
        Debug.LogError("Doesn't have this Id "); return -1;
    }

    /// <summary>
    /// 判断该工序是否已经完成
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool isFullProcesss(string id)
    {
        // True while steps remain. For example, need 3 at step 2 gives true, and at step 3 gives
        // false. An unknown id gives -1 < -1, which is false.
        return GetMakeProcess(id) < GetNeedProcess(id);
    }
    /// <summary>
    /// 完成工序
    /// </summary>
    /// <param name="id"></param>
    public void NextProcess(string id,Action _unComplete,Action complete=null)
    {
        // Trace with need 3 at step 2: tmp becomes 3 and is stored, `_unComplete` runs, then
        // `complete` runs. At step 3, tmp 4 exceeds need and nothing runs. For an unknown id, tmp
        // 0 exceeds need -1, so nothing runs.
        int tmp = GetMakeProcess(id) + 1 ;
        int need = GetNeedProcess(id);
        if (tmp <= need)
        {
            SetMakeProcess(id, tmp);
            // Runs on every advance, including the final one, and always before `complete`.
            _unComplete();
            if (tmp == need && complete != null)
            {
                 complete();
            }
        }
       
    }
}
