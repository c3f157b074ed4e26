/*
 * A container whose children each carry a PropAtrribute. It reports whether a child of a given
 * dish type exists, and MatchMessage also shakes one such child chosen at random. PropAtrribute
 * reads id and foodList when a child is sold. FoodMessage is a serializable record of a food's
 * name, price, sold count and free flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class FoodMessage
{
    public string name;
    public int soldPrice;
    public int soldTimes;
    public bool isFree;
}


public class FoodList : MonoBehaviour,IMatch
{
    public int id;
    public List<int> foodList;

    public void SetId(int id)
    {
        this.id = id;
    }
    /// <summary>
    /// 匹配食物（随机抖动一个匹配的食物）
    /// </summary>
    /// <param name="name">输入要消除的食物名称</param>
    public bool MatchMessage(string name)
    {
        var list = new List<PropAtrribute>();
        for (var i = 0; i < transform.childCount; i++)
        {
            // Every child needs a PropAtrribute, otherwise GetComponent returns null and reading
            // its type throws.
            if (transform.GetChild(i).GetComponent<PropAtrribute>().type.ToString() == name)
            {
                list.Add(transform.GetChild(i).GetComponent<PropAtrribute>());
            }
        }

        if (list.Count > 0)
        {
            // The int overload of Random.Range excludes the upper bound, so with 3 matches the
            // index is 0, 1 or 2.
            list[UnityEngine.Random.Range(0, list.Count)].ShakeFood();
            return true;
        }

        return false;
    }
    /// <summary>
    /// 只匹配食物而没有动作
    /// </summary>
    /// <param name="name">输入食物名称</param>
    /// <returns>返回是否存在此食物</returns>
    public bool MatchsWithoutAction(string name)
    {
        var list = new List<PropAtrribute>();
        for (var i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).GetComponent<PropAtrribute>().type.ToString() == name)
            {
                list.Add(transform.GetChild(i).GetComponent<PropAtrribute>());
            }
        }

        // A container with no children, or none of that type, gives an empty list and returns
        // false.
        if (list.Count > 0)
        {
            return true;
        }

        return false;
    }
}
