/*
 * Records a food item's dish type, price and slot ID. Selling updates the store and its parent
 * FoodList, and ShakeFood plays a scale pulse.
 */
using DG.Tweening;
using UnityEngine;
/// <summary>
/// 记录食物的属性
/// </summary>
public class PropAtrribute : MonoBehaviour
{
    public DishesType type;
    public int price;
    public int ID;
    public void SoldFood()
    {
        GlobalIns.store.SoldFood(type.ToString());
        if (GlobalIns.store.GetLeftSoldTimes(type.ToString()) == 0)
        {
            Debug.Log("Has Sold Over");
        }
        var foodlist=transform.GetComponentInParent<FoodList>();
        // The slot is marked -1 instead of being removed, so the ID indices of the other items
        // stay valid.
        foodlist.foodList[ID] = -1;
        //重新构建
        DropFAareaManage.Instance.PopFoodList(foodlist.id,type.ToString(),foodlist.foodList);


        // The count still includes this item because Destroy is deferred. When it is the last
        // item, the whole parent is destroyed and the "吃光" event is sent.
        if (transform.parent.childCount <= 1) {
            Destroy(transform.parent.gameObject,0.5f);
            GlobalIns.matchList.RemoveName(type.ToString());
            GNotify.GAME.Send("吃光", type.ToString(), null);
        }
        else
        {
            Destroy(gameObject,0.2f);
        }
    }

    public void ShakeFood()
    {
        Vector3 sc=transform.localScale;
        Sequence sequence = DOTween.Sequence();
        // The item scales to 0.8 and then 1.2 of its starting scale over 0.3 s each, then returns
        // to the start over 0.2 s.
        sequence.Append(transform.DOScale(sc*0.8f, 0.3f));
        sequence.Append(transform.DOScale(sc*1.2f, 0.3f));
        sequence.Append(transform.DOScale(sc*1, 0.2f));
    }
}
