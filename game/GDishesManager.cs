/*
 * Holds a single display flag that other code sets and reads.
 */
using UnityEngine;

/// <summary>
/// 餐厅中展示新获得菜品的管理者；展示期间IsDisplayingDishes为true，其他界面（感谢信）等它结束再出现
/// </summary>
public class GDishesManager : MonoBehaviour
{
    public bool IsDisplayingDishes { get; set; }
}
