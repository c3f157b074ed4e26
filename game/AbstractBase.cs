/*
 * Base for serving areas that load their saved dishes on Start and save them on OnDestroy.
 * Subclasses supply the loading, saving, insertion and removal. SpawnObject instantiates a dish's
 * plate under this area, gives it this area's index and the step list, removes eaten foods, and
 * records the dish name in the global match list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 出菜区基类：开始时读取存档的菜并摆出盘子，销毁时保存
/// </summary>
public abstract class AbstractBase : MonoBehaviour
{
    [SerializeField]
    protected string _id;                   //存档key前缀
    protected Dictionary<string, List<int>> _list = new Dictionary<string, List<int>>();

    protected virtual void Start()
    {
        OnLoadBaseData();
    }

    protected virtual void OnDestroy()
    {
        OnSaveBaseData();
    }

    protected abstract void OnLoadBaseData();
    protected abstract void OnSaveBaseData();
    public abstract void Insert(string name, List<int> list);
    public abstract void SpawnRecipeVeg(string name);
    public abstract void PopList(string name, List<int> list);

    /// <summary>
    /// 生成菜的盘子作为子物体，steps中为-1（已吃掉）的食物不显示
    /// </summary>
    protected void SpawnObject(string dish, List<int> steps)
    {
        GameObject plate = Instantiate(KeyConfigureManager.Instance.Search(dish), transform);
        FoodList foods = plate.GetComponent<FoodList>();
        // The id is this area's index in DropFAareaManage.Instance.areas, or -1 when it is not
        // listed.
        foods.SetId(System.Array.IndexOf(DropFAareaManage.Instance.areas, this));
        foods.foodList = steps;
        foreach (PropAtrribute food in plate.GetComponentsInChildren<PropAtrribute>())
        {
            // A food is also removed when its ID is past the end of steps. With three steps, only
            // IDs 0–2 whose values are non-negative stay.
            if (food.ID >= steps.Count || steps[food.ID] < 0)
                DestroyImmediate(food.gameObject);
        }
        if (!GlobalIns.matchList.Match(dish))
            GlobalIns.matchList.AddFoodName(dish);
    }
}
