/*
 * Keeps the player's money and per-food remaining sale counts in PlayerPrefs under the "money" and
 * "product-" plus name keys, prices dishes from the recipe config, and reads sold prices and
 * counts from the first three FoodType lists. Purchase adds a food's configured count to its
 * remaining count, and SoldFood uses one up. BaseListener supplies empty handlers that PlateManage
 * and ShowMenu override: they parse a 1-based plate number from the event's string sender and
 * index their arrays with it minus one. PlateTag holds two food names per plate and clears each
 * one once it is matched, IconAttribute plays fill animations, and ShowMenu sends the first
 * non-null dish name it was shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using DraveTia;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Args = DraveTia.Event.Notifier.Args;


public class PFStore
{

    /// <summary>
    /// dataList needs at least three entries, because InitialFoodList reads indices 0 to 2.
    /// </summary>
    public PFStore(FoodType[] dataList)
    {
        this.dataList = dataList;
        InitialFoodList();
    }
    //全部检查解锁，匹配，购买价格，使用价格,等食物信息
    public void SetData(FoodType[] dataList)
    {
        this.dataList = dataList;
    }
    /// <summary>
    /// When no "money" key exists, it stores INIT_MONEY and ignores num. Otherwise it adds num to
    /// the stored value: with 50 stored and num -20, it saves and returns 30. Called with no
    /// argument, num is 0, so it only reloads Money.
    /// </summary>
    public int ChangeMoney(int num = INIT_MONEY)
    {
        if (!PlayerPrefs.HasKey("money"))
        {
            Money = INIT_MONEY;
            PlayerPrefs.SetInt("money", Money);
            return Money;
        }
        Money = PlayerPrefs.GetInt("money", INIT_MONEY);
        Money = Money + num;
        PlayerPrefs.SetInt("money", Money);
        return Money;
    }
    /// <summary>
    /// It only creates keys that are missing, so remaining counts saved earlier survive between
    /// sessions.
    /// </summary>
    private void InitialFoodList()
    {
        for (int i = 0; i < 3; i++)
        {
            FoodMessage[] info = dataList[i].foodType;
            foreach (FoodMessage food in info)
            {
                if (!PlayerPrefs.HasKey("product-" + food.name))
                {
                    //初始化全部购买次数
                    PlayerPrefs.SetInt("product-" + food.name, 0);
                }
            }
        }
    }
    /// <summary>
    /// Returns true whenever the key exists, even if its count is 0. After InitialFoodList, every
    /// food in the first three lists has a key.
    /// </summary>
    public bool HasProduct(string id)
    {
        if (!PlayerPrefs.HasKey("product-" + id))
            return false;
        else return true;

    }
    //身份解锁，价格匹配
    public string GetFoodName(int type)
    {
        string key = null;
        List<string> possess = new List<string>();
        RecipeConfig recipeConfig = RecipeManager.Instance.book.Config;
        //遍历 菜谱菜
        for (int i = 0; i < recipeConfig.pages.Length; i++)
        {
            RecipeConfigPage page = recipeConfig.pages[i];
            for (int j = 0; j < page.items.Length; j++)
            {
                RecipeConfigPageItem food = page.items[j];
                // A dish qualifies if it is unlocked or its price is at most the cached Money, and
                // only if matchList does not already match it.
                if (RecipeBook.CheckUnlock(food.dishName) || food.price <= Money)
                {
                    if (!GlobalIns.matchList.Match(food.dishName))
                    {
                        possess.Add(food.dishName);
                    }

                }

            }

        }
        // Returns null when no recipe item is both unlocked-or-affordable and unmatched.
        if (possess.Count == 0)
            return key;
        // The integer overload of Random.Range excludes its maximum, so every index from 0 to
        // Count-1 can be picked.
        key = possess[UnityEngine.Random.Range(0, possess.Count)];
        return key;
    }
    //获取食物价格
    public int GetPrice(string id)
    {
        for (int i = 0; i < 3; i++)
        {
            RecipeConfigPage[] recipeConfigPages = RecipeManager.Instance.book.Config.pages;
            foreach (RecipeConfigPage page in recipeConfigPages)
            {
                foreach (RecipeConfigPageItem food in page.items)
                {
                    if (food.dishName == id)
                    {
                        return food.price;
                    }
                }

            }

        }
        // Returns 0 for a name that is in no page, so IsAffordable is true for such an id.
        return 0;
    }

    /// <summary>
    /// The first name match in the first three lists wins, and 0 means no match.
    /// </summary>
    public int GetSoldPrice(string id)
    {
        for (int i = 0; i < 3; i++)
        {
            FoodMessage[] info = dataList[i].foodType;
            foreach (FoodMessage food in info)
            {
                if (food.name == id)
                {
                    return food.soldPrice;
                }
            }

        }
        return 0;
    }
    //剩余可购买次数
    public int GetLeftSoldTimes(string id)
    {
        if (PlayerPrefs.HasKey("product-" + id))
        {
            return PlayerPrefs.GetInt("product-" + id);
        }
        else
        {
            // A food with no key counts as having nothing left to sell.
            return 0;
        }

    }
    public int GetSoldTimes(string id)
    {
        for (int i = 0; i < 3; i++)
        {
            FoodMessage[] info = dataList[i].foodType;
            foreach (FoodMessage food in info)
            {
                if (food.name == id)
                {
                    return food.soldTimes;
                }
            }
        }
        return 0;
    }

    public bool Purchase(string id)
    {
        int price = GetPrice(id);
        int mny = Money;
        if (mny >= price)
        {
            // The price comes from the recipe config, while the count comes from dataList. With
            // soldTimes 5 and 2 left, the key becomes 7.
            PlayerPrefs.SetInt("product-" + id, GetSoldTimes(id) + GetLeftSoldTimes(id));//限时解锁设置判断
            return true;
        }
        else
        {
            return false;
        }


    }
    public bool SoldFood(string id)
    {
        int price = GetSoldPrice(id);
        int mny = Money;

        // It succeeds only when at least one sale is left: 3 becomes 2, while 0 stays 0 and
        // returns false.
        if (GetLeftSoldTimes(id) >= 1)
        {
            UnityEngine.Debug.Log(GetLeftSoldTimes(id));
            PlayerPrefs.SetInt("product-" + id, GetLeftSoldTimes(id) - 1);//限时解锁设置判断


            return true;

        }
        else
        {
            return false;
        }






    }

    public bool IsAffordable(string id)
    {
        int price = GetPrice(id);
        return Money >= price;
    }
    /// <summary>
    /// Serves as both the starting balance and the default delta for ChangeMoney.
    /// </summary>
    const int INIT_MONEY = 0;
    /// <summary>
    /// This cached balance changes only through ChangeMoney, so GetFoodName, Purchase and
    /// IsAffordable compare against the last value it set, which is 0 before any call.
    /// </summary>
    public int Money;
    public FoodType[] dataList;
}
/// <summary>
/// The virtual handlers take Args whose sender carries the payload, and they do nothing unless a
/// subclass overrides them.
/// </summary>
public class BaseListener : MonoBehaviour
{
    public void Awake() { }

    public void OnDestroy() { }
    protected virtual void InitialPlateMessage(Args plateId) { }



    protected virtual void InitailTag(Args plateId) { }





    protected virtual void EatName(Args data) { }
    public virtual void ExitDining(Args plateId) { }




}
public class IconAttribute : MonoBehaviour
{

    public Image circle, checkIcon;

    /// <summary>
    /// With showCircle, the circle fills from 0 to 1 between 0.5s and 1.2s and is hidden at 2.6s,
    /// after the spawned effect is destroyed at 2s. Otherwise the check icon plays its sound and
    /// fill only if it is not already active. Both paths make the image clickable and clear its
    /// material.
    /// </summary>
    public void ShowIconAndProp(bool showCircle=false)
    {
        if (showCircle)
                {
            circle.enabled = true;
            DOVirtual.DelayedCall(0.5f, () =>
             {
                 DOTween.To((n) =>
                 {
                     circle.fillAmount = n;
                 }, 0f, 1f, 0.7f).SetEase(Ease.Linear);
             });
            GameObject particleEffect = Instantiate(Resources.Load("DiningHall/Effects/Caipueffect"))as GameObject ;
            Vector3 initialPosition = particleEffect.transform.position;
            Vector3 initalScale = particleEffect.transform.localScale;
            Vector3 intialEuler = particleEffect.transform.localEulerAngles;
            // Setting parent through transform.parent keeps world placement, so the next lines
            // reapply the prefab's own values as local ones.
            particleEffect.transform.parent = this.transform;
            particleEffect.transform.localPosition = initialPosition;
            particleEffect.transform.localEulerAngles = intialEuler;
            particleEffect.transform.localScale = initalScale;


            Destroy(particleEffect.gameObject, 2f);

            DOVirtual.DelayedCall(2.6f, () =>
         {
             circle.enabled = false;

         });




        }

        else
        {
            if (!checkIcon.IsActive())
            {
                checkIcon.enabled = true;
                AudioManager.Play("audio/sfx/CJ02_04");
                DOTween.To((n) =>
                {
                    checkIcon.fillAmount = n;
                }, 0f, 1f, 0.5f).SetEase(Ease.Linear);
            }
            circle.enabled = false;

        }
        CanInteractive();









        GetComponent<Image>().material = null;
    }
    public void CanInteractive()
    {
        GetComponent<Image>().raycastTarget = true;
    }
}
public class PlateManage : BaseListener
{

    public int currentPlate;
    public int oldPlateId;
    protected override void InitialPlateMessage(Args plateId)
    {
        // The sender must be a string holding an integer, or int.Parse throws.
        currentPlate = int.Parse(plateId.sender as string);
    }



    protected override void InitailTag(Args stringMessage)
    {
        
        string[] tag = stringMessage.sender as string[];
        oldPlateId = currentPlate - 1;
        // Plates 1 to 3 map to plateTag[0] to [2], and any other plate number is ignored.
        switch (currentPlate)
        {

            case 1:
                plateTag[0].InitialTag(tag);
                break;
            case 2:
                plateTag[1].InitialTag(tag);
                break;
            case 3:
                plateTag[2].InitialTag(tag);
                break;
            default:
                break;
        }


    }


    public override void ExitDining(Args plateId)
    {
        // The conversion is 1-based to 0-based, so "2" releases plateTag[1].
        int id = int.Parse(plateId.sender as string) - 1;
        plateTag[id].ExitRelease();

    }

    public PlateTag[] plateTag;

}
public class PlateTag : MonoBehaviour
{
    public string[] foodName;
    /// <summary>
    /// tag must have at least two entries, and foodName must have two slots.
    /// </summary>
    public void InitialTag(string[] tag)
    {
        foodName[0] = tag[0];
        foodName[1] = tag[1];
        print(foodName[0]);
        print(foodName[1]);
    }
    public void ExitRelease()
    {
        foodName[0] = null;
        foodName[1] = null;
    }


    /// <summary>
    /// Clearing the matched slot means each name matches only once. A null sendTag matches any slot
    /// that is already empty.
    /// </summary>
    public bool MatchMessage(string sendTag)
    {
        for (int i = 0; i < foodName.Length; i++)
        {
            if (sendTag == foodName[i])
            {
                foodName[i] = null;
                return true;
            }
        }
        return false;
    }


}
public class ShowMenu : BaseListener, INotifys
{

    public SpriteAttribute[] spriteVeg;
    /// <summary>
    /// Holds the dish picked by SetCurrentVeg, which Notifiers sends.
    /// </summary>
    string  str;
    public int currentPlate;
    protected override void InitialPlateMessage(Args plateId)
    {
        currentPlate = int.Parse(plateId.sender as string);
    }

    /// <summary>
    /// It hides every entry first, so only spriteVeg[id] stays visible. ShowVegetable receives the
    /// 1-based plate number.
    /// </summary>
    public void ShowMessage(int id, string[] str)
    {
       
     
        SetCurrentVeg(str);
        foreach (SpriteAttribute go in spriteVeg)
        {
            go.gameObject.SetActive(false);
        }
        spriteVeg[id].gameObject.SetActive(true);
        spriteVeg[id].ShowVegetable(str,id+1);
    }

    //设置当前菜
    void SetCurrentVeg(string[] str)
    {
     
        // Takes the first non-null name. If every name is null, the stored dish keeps its old
        // value.
        foreach (string s in str)
        {
            if (s != null)
            {
                this.str = s;
                break;
            }
        }

    }
    public void EaterNameByTag(int id, string[] data)
    {
        // RefreshSprite runs only once EndView invokes its callback.
        spriteVeg[id].EndView(() =>
        {
            spriteVeg[id].RefreshSprite(data);

        });


    }

    public void ResetPosition()
    {

        // Subtracting (-0.15, 0, 0) from zero gives (0.15, 0, 0).
        transform.position = Vector3.zero - new Vector3(-0.15f, 0, 0);
        transform.rotation = Quaternion.identity;
    }

    protected override void InitailTag(Args stringMessage)
    {

    }

    protected override void EatName(Args data)
    {

    }
    /// <summary>
    /// Counts the empty names: two or more empty names hide the entry, while ["a", null] gives a
    /// count of 1 and refreshes it.
    /// </summary>
    public void ShowPlane(int id, string[] str)
    {
        int count = 0;
        for (int i = 0; i < str.Length; i++)
        {
            if (str[i] == null)
            {
                str[i] = null;
                count += 1;
            }

        }

        if (count >= 2)
        {
            spriteVeg[id].ExitShow();

        }
        else
        {
            spriteVeg[id].RefreshSprite(str);
        }




    }
    /// <summary>
    /// Unlike the Args overload below, this one takes an index that is already 0-based.
    /// </summary>
    public void ExitDining(int id)
    {
        spriteVeg[id].ExitShow();




    }

    public override void ExitDining(Args plateId)
    {
        int id = int.Parse(plateId.sender as string) - 1;
        spriteVeg[id].ExitShow();
    }


    public void Notifiers()
    {
        // Broadcasts the stored dish name with this event name, and the payload is null if no dish
        // was ever set.
        GNotify.GAME.Send("提示框点击菜", str);
    }


}
