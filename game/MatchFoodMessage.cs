using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plate contents as a list of names; duplicates are allowed.
/// </summary>
public class MatchFoodMessage
{
    public int plateCount;

    public List<string> plateMesList;

    public MatchFoodMessage(int capacityCount)
    {
        this.plateCount = capacityCount;
        plateMesList = new List<string>();
    }

    #region 数据的添加、删除、计数

    public void AddFoodName(string name)
    {
        plateMesList.Add(name);
    }

    public void AddFoodName(DishesType name)
    {
        plateMesList.Add(name.ToString());

    }
    /// <summary>
    /// 移除制定name
    /// </summary>
    /// <param name="name"></param>
    public void RemoveName(string name)
    {
        if (plateMesList.Count > 0)
        {
            // List.Remove drops only the first occurrence.
            plateMesList.Remove(name);
        }
    }

    /// <summary>
    /// 计算总数
    /// </summary>
    /// <returns></returns>
    public int Count()
    {
        return plateMesList.Count;
    }

    /// <summary>
    /// 清空
    /// </summary>
    public void Clear()
    {
        plateMesList.Clear();
    }

    #endregion

    /// <summary>
    /// 寻找第一食材，是出场哪一食材
    /// </summary>
    /// <returns></returns>
    public string FindNewVeg()
    {
        return null;
    }

    /// <summary>
    /// 找到一食材，出现过的
    /// </summary>
    /// <returns></returns>
    public string FindOneExitedVeg()
    {
        // Throws on an empty plate, since Range(0, 0) returns 0.
        return plateMesList[UnityEngine.Random.Range(0, plateMesList.Count)];

    }

    /// <summary>
    /// 寻找只有两种出现过的食材
    /// </summary>
    /// <returns></returns>
    public string[] FindDoubleExitVeg()
    {
        string[] _m = new string[2];
        int _tmp = UnityEngine.Random.Range(0, Count());
        _m[0] = FindOneExitedVeg();
        // A second random index is drawn. If it holds the same name as the first pick, the next
        // slot, wrapping around, is used. With duplicates, both results can still be the same
        // name.
        if (plateMesList[_tmp] == _m[0])
        {
            // Example: Count 3, _tmp 2 gives index 0.
            _m[1] = plateMesList[(_tmp + 1) % Count()];
        }
        else
        {
            _m[1] = plateMesList[_tmp];
        }
        return _m;
    }

    /// <summary>
    /// 判断盘子是否是空的
    /// </summary>
    /// <returns></returns>
    public bool IsEmpty()
    {
        return plateMesList.Count == 0;
    }

    /// <summary>
    /// 盘子已经装满
    /// </summary>
    /// <returns></returns>
    public bool isCapacityFull()
    {
        // True once the count reaches plateCount. Example: plateCount 4 with 2 items
        // gives false.
        return plateMesList.Count >= plateCount;
    }

    /// <summary>
    /// 匹配盘子里是否有该食材
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public bool Match(string key)
    {
        foreach (string item in plateMesList)
        {
            if (item == key)
            {
                return true;
            }
        }
        return false;
    }



}
