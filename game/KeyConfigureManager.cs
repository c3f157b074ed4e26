/*
 * Maps food names to indices of the food groups in `_foodConfigure.foodList`, lists the names in a
 * group, and picks from a group the first name that is a key of a given dictionary. It also maps a
 * dish name to a plate prefab in `_plateConfigure`. Every lookup is a linear scan. On a miss, the
 * methods log and return 0 or null.
 */
using System.Collections.Generic;
using UnityEngine;

public class KeyConfigureManager : KSingleton<KeyConfigureManager>
{
    public FoodConfigure _foodConfigure;

    public PlateConfigure _plateConfigure;

    public int GetKeyByName(string name)
    {
        // Groups are scanned in order, so a name present in several groups yields the lowest
        // index. A miss also returns 0, the same result as a match in group 0.
        for (int i = 0; i < _foodConfigure.foodList.Length; i++)
        {
            foreach (FoodMessage foodMes in _foodConfigure.foodList[i].foodType)
            {
                if (foodMes.name == name)
                {
                    return i;
                }
            }
        }
        Debug.Log("There is Wrong in KeyValueManagerKeyName");
        return 0;
    }

    /// <summary>
    /// 获取主菜里的锅底菜
    /// </summary>
    /// <param name="id"></param>
    /// <param name="_restoreList"></param>
    /// <returns></returns>
    public string GetVegByList(int id, Dictionary<string, List<int>> _restoreList)
    {
        // The order of `foodType` decides the result when several of its names are keys of
        // `_restoreList`.
        foreach (var veg in _foodConfigure.foodList[id].foodType)
        {
            if (_restoreList.ContainsKey(veg.name))
            {
                return veg.name;
            }
        }
        Debug.Log("There is Something Wrong In KeyConfigure");
        return null;
    }

    /// <summary>
    /// 根据类型寻找主菜
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public List<string> GetTypeName(int type)
    {
        List<string> _nameList = new List<string>();
        foreach (var item in _foodConfigure.foodList[type].foodType)
        {
            _nameList.Add(item.name);
        }
        return _nameList;
    }

    /// <summary>
    /// 搜索盒子
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public GameObject Search(string name)
    {
        foreach (var item in _plateConfigure._list)
        {
            // Matches on the dish's string form, so `name` must equal that text exactly.
            if (item.dish.ToString() == name)
            {
                return item.prefabs;
            }
        }
        Debug.Log("There is Wrong in PlateConfigure");
        return null;
    }
}
