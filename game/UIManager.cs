/*
 * Click handler for an ingredient object on the canvas: a click stores the chaodan dish name under
 * the VegName key in PlayerPrefs, ends the guide tip and loads a fixed scene by name. SearchByKey
 * finds a prefab in vegDic by id.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIClickManage : MonoBehaviour, IPointerClickHandler  //    画布里的材料物体脚本
{
    public CMenuDic[] vegDic;    //   把材料和食物匹配在一起
    public GameObject SearchByKey(string key)
    {
        // The first matching id wins; null if none match or vegDic is empty.
        foreach (CMenuDic item in vegDic)
        {
            if (item.id == key)
            {
                return item.prefabs;
            }
        }
        return null;
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        string vegloadName = eventData.rawPointerPress.gameObject.name;
        PlayerPrefs.SetString(LoadVeg.VegName.ToString(), DishesType.chaodan.ToString());
        TipsControl.Instance.EndGuild();
        SceneManager.LoadScene("做菜流程测试");
    }
}

[System.Serializable]
public class CMenuDic
{
    public DishesType key;
    public string id;
    public GameObject prefabs;
}
