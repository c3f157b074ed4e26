/*
 * Manages the recipe book: opening it at a highlighted dish, closing it, and handling clicks on
 * recipe items. While the book is open, NPC positioning is stopped and every UiClick is blocked;
 * Close reverses both. A click on an item either unlocks it or sends the player to cook it.
 * Cooking records the dish, loads the kitchen scene and sends analytics. newVeg is the shared
 * state: LoadNewVegData, LoadBookData and SetVeg set it, and it decides which page opens and where
 * the guide mask points.
 */
using UnityEngine;
using static DraveTia.Event.Notifier;

public class RecipeManager : KSingleton<RecipeManager>
{
    #region - 데이터成员 -
    public bool isOpen = false;             //食记本是否已经打开
    public string newVeg;                   //记录菜谱中新菜名
    public RecipeBook book;                  //菜谱本管理
    public GameObject bookObject;           //菜谱本物体
    bool isDirect = true;                  //标识是直接点击还是通过提示框
    #endregion

    #region - 系统函数 -
    protected override void Awake()
    {
        base.Awake();
        // Subscriptions made here are removed in OnDestroy, so the notifier no longer calls into a
        // destroyed manager.
        GNotify.GAME.Watch("关闭书籍", Close);
        GNotify.GAME.Watch("点击项", MatchCallBack);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        GNotify.GAME.Unwatch("关闭书籍", Close);
        GNotify.GAME.Unwatch("点击项", MatchCallBack);
    }
    #endregion

    #region - 功能函数 -
    public void LoadNewVegData(DishesType NewVeg)
    {
        // A zero value is mapped to DishesType.none, so newVeg ends up as the text "none" that
        // LoadBookData checks for.
        if (NewVeg == 0)
        {
            NewVeg = DishesType.none;
        }
        newVeg = NewVeg.ToString();
    }
    /// <summary>
    /// 关闭食记本
    /// </summary>
    public void Close()
    {
        isOpen = false;
        bookObject.SetActive(false);
        NpcRule.Instance.InitialPosition();
        UiClick[] clicks = GameObject.FindObjectsOfType<UiClick>();
        foreach (var item in clicks)
        {
            item.IsBlockUi = false;
        }
    }
    /// <summary>
    /// 收到提示框的消息，加载食记本
    /// </summary>
    public void LoadBookData(string name = null)
    {
        // A null or "none" name keeps the stored newVeg, so a value set earlier by LoadNewVegData
        // or SetVeg still picks the page.
        if (name != null && name != "none")
        {
            newVeg = name;
        }
        // Calling this while the book is already open only updates newVeg; page opening, guide
        // setup and UI blocking run once per opening.
        if (!isOpen)
        {
            isOpen = true;
            bookObject.SetActive(true);
            book.Init(null);
            NpcRule.Instance.StopPosition();
            if (newVeg == "none")
            {
                book.Open(0);
            }
            else
            {
                book.Open(newVeg);
                book.Hint(newVeg);
            }
            TipsControl.Instance.SetIsGuild();
            OffesetGuildPos();
            //菜谱本开启时，阻塞UI界面上菜食材的操作
            UiClick[] clicks = GameObject.FindObjectsOfType<UiClick>();
            foreach (var item in clicks)
            {
                item.IsBlockUi = true;
            }
        }
    }

    /// <summary>
    /// 这是一个重载函数
    /// </summary>
    /// <param name="name"></param>
    public void LoadBookData(string name, ClickType clickType)
    {
        // isDirect is read later by GoMakeDish to decide whether to report if the cooked dish
        // matched the suggested one.
        isDirect = clickType == ClickType.direct ? true : false;
        LoadBookData(name);
    }

    /// <summary>
    /// 通过点击提示框进入菜谱本界面
    /// </summary>
    /// <param name="data"></param>
    public void SetVeg(Args data)
    {
        newVeg = data.sender as string;
    }

    public void FlipOverToVegPage()
    {
        book.Open(newVeg);
        book.Hint(newVeg);
        OffesetGuildPos();
    }

    /// <summary>
    /// 食记本中制菜模块的引导进度
    /// </summary>
    public void OffesetGuildPos()
    {
        if (TipsControl.Instance.RecipeGuild())
        {
            // Runs only while the recipe guide is active; after 1.2 seconds it places the mask and
            // item state for whatever newVeg is at that moment.
            this.InvokeWaitForSeconds(() =>
            {
                UMaskControl.Instance.MaskVector3Pos(book.GetGuildPos(newVeg), 0.9f);
                book.SetUnClick(newVeg);
            }, 1.2f);
        }
    }

    /// <summary>
    /// 点击菜界面，重置Aim的引导动画，增加点击监听函数
    /// </summary>
    /// <param name="data"></param>
    public void MatchCallBack(Args data)
    {
        RecipeItem recipeItem = data.sender as RecipeItem;
        
        // A locked, priced and affordable item is unlocked and the list redrawn. An unlocked or
        // free item goes to cooking. A locked, priced item the player cannot afford does nothing.
        if (recipeItem.Price > 0 && recipeItem.IsLocked && recipeItem.Afforable)
        {
            RecipeBook.Unlock(recipeItem);
            book.UpdateItems();
        }
        else if (!recipeItem.IsLocked || recipeItem.Price == 0)
        {
            GoMakeDish(recipeItem.DishName);
        }
    }

    /// <summary>
    /// 传入料理名，进行数据处理，关闭食记本，切换到厨房场景
    /// </summary>
    private void GoMakeDish(string dishName)
    {
        //厨房场景表现配置
        DishesType _dish = (DishesType)System.Enum.Parse(typeof(DishesType), dishName);
        // dishName must match a DishesType name, otherwise Enum.Parse above throws before any of
        // the later steps run.
        SoundData.PlaySoundByKey(_dish);

        int vegetableId = KeyConfigureManager.Instance.GetKeyByName(dishName);
        int spawnPosition = DropFAareaManage.Instance.GetSpawnPosition(vegetableId);
        StaticManager.flyId = spawnPosition;
        DropFAareaManage.Instance.SetLoadNewVeg(dishName);        //设置生成出菜口生成了某菜
        LoadVeg vegName = LoadVeg.VegName;
        // The chosen dish is stored in PlayerPrefs under the LoadVeg.VegName key, so it persists
        // across the scene load.
        PlayerPrefs.SetString(vegName.ToString(), dishName);

        book.Interactable = false;
        SceneLoader loader = GameObject.FindObjectOfType<SceneLoader>();
        loader.LoadSceneName(SceneType.厨房.ToString());
        KAnalysis.Collect("048", dishName, "qmct");
        if (book.AllRecipeUnlocked)
        {
            KAnalysis.Collect("051", dishName, "qmct");
        }
        // Reported only when a suggested dish exists and the last two-argument LoadBookData call
        // was not a direct click; isDirect starts as true.
        if (this.newVeg != "none" && !isDirect)
        {
            KAnalysis.Collect("052", dishName == newVeg ? "yes" : "no", "qmct");
        }
        TipsControl.Instance.SetEndGudie();
    }
    #endregion


}
