/*
 * Puts a dish back from the kitchen into the serving area of its kind and forwards plate updates
 * to areas by index. The dish name sits in a static field set by SetLoadNewVeg. Start places it
 * only if StaticManager.vegName names the same dish, then clears both.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 出菜区管理：从厨房做好的菜放进对应种类的出菜区，吃掉食物后更新盘子存档，按出菜的种类数决定顾客座位
/// </summary>
public class DropFAareaManage : MonoBehaviour
{
    public static DropFAareaManage Instance;
    public AbstractBase[] areas;
    static readonly System.Type[] kinds = { typeof(CVegArea), typeof(CFVegArea), typeof(FVegArea) };
    static string loadVeg;                  //去厨房做的菜

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// 等各出菜区读完存档，再放入做好的菜
    /// </summary>
    IEnumerator Start()
    {
        yield return null;
        if (loadVeg != null && loadVeg == StaticManager.vegName)
        {
            AbstractBase area = areas[GetSpawnPosition(KeyConfigureManager.Instance.GetKeyByName(loadVeg))];
            area.Insert(loadVeg, null);
            area.SpawnRecipeVeg(loadVeg);
        }
        loadVeg = StaticManager.vegName = null;
    }

    /// <summary>
    /// 1：只坐中间座位；2：两个座位；3：三个座位
    /// </summary>
    public void SetNpcRule(out int layoutType)
    {
        // The count of matches is clamped, so no matches gives 1 and five gives 3.
        layoutType = Mathf.Clamp(GlobalIns.matchList.Count(), 1, 3);
    }

    public void PopFoodList(int plateId, string dishName, List<int> foodList)
    {
        areas[plateId].PopList(dishName, foodList);
    }

    /// <summary>
    /// 种类（0甜品，1中国菜，2外国菜）对应的出菜区下标
    /// </summary>
    public int GetSpawnPosition(int vegetableGroupIndex)
    {
        // Compares exact runtime types, so an area whose class only derives from one of the kinds
        // is not matched.
        return System.Array.FindIndex(areas, a => a.GetType() == kinds[vegetableGroupIndex]);
    }

    public void SetLoadNewVeg(string dishName)
    {
        loadVeg = dishName;
    }
}
