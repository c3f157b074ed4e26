/*
 * Manages the recipe book's pages and its RecipeItem children. Open shows one page, Init and
 * SetUnClick set which items take clicks, and UpdateItems refreshes their lock marks. Unlock state
 * comes from the store: a dish counts as unlocked when the unlock-all purchase flag is set or the
 * dish has sold times left. Close sends a notification carrying the book and then raises Closed.
 */
using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 菜谱本：按页显示菜，解锁（花金币或全部解锁内购）后可以去做菜，关闭时发出"关闭书籍"
/// </summary>
public class RecipeBook : MonoBehaviour
{
    public RecipeConfig Config;
    public GameObject[] pages;              //与Config.pages一一对应
    public GameObject unlockFx;
    public event EventHandler Opened;
    public event EventHandler Closed;
    public bool Interactable { get; set; }
    int page;

    public static bool V1IAPUnlocked
    {
        get { return PlayerPrefs.GetInt("IAP_UNLOCK_ALL") > 0; }
    }

    /// <summary>
    /// 全部解锁内购，或还有剩余可卖次数
    /// </summary>
    public static bool CheckUnlock(string dishName)
    {
        return V1IAPUnlocked || GlobalIns.store.GetLeftSoldTimes(dishName) > 0;
    }

    public bool AllRecipeUnlocked
    {
        get
        {
            // A single locked dish on any page makes this false.
            foreach (RecipeConfigPage p in Config.pages)
                foreach (RecipeConfigPageItem item in p.items)
                    if (!CheckUnlock(item.dishName))
                        return false;
            return true;
        }
    }

    /// <summary>
    /// 花金币解锁
    /// </summary>
    public static void Unlock(RecipeItem item)
    {
        // The price is shown as spent only when the store's Purchase reports success.
        if (GlobalIns.store.Purchase(item.DishName))
            CanvasManager.Instance.ShowNums(item.Price, false);
    }

    public void Init(object arg)
    {
        Interactable = true;
        foreach (RecipeItem item in GetComponentsInChildren<RecipeItem>(true))
            item.clickable = true;
        UpdateItems();
    }

    public void Open(int page)
    {
        // The page is clamped into range. For example, asking for page 5 with three pages opens
        // page 2.
        this.page = Mathf.Clamp(page, 0, pages.Length - 1);
        for (int i = 0; i < pages.Length; i++)
            pages[i].SetActive(i == this.page);
        if (Opened != null)
            Opened(this, EventArgs.Empty);
    }

    public void Open(string dishName)
    {
        // If several pages list the dish, the last one wins. With no match, the previously opened
        // page is opened again.
        for (int i = 0; i < Config.pages.Length; i++)
            if (Array.Exists(Config.pages[i].items, item => item.dishName == dishName))
                page = i;
        Open(page);
    }

    public void Close()
    {
        GNotify.GAME.Send("关闭书籍", this);
        if (Closed != null)
            Closed(this, EventArgs.Empty);
    }

    /// <summary>
    /// 抖动提示这道菜
    /// </summary>
    public void Hint(string dishName)
    {
        RecipeItem item = Find(dishName);
        if (item == null)
            return;
        // The scale is read before tweening, and the pulse returns to it. For example, a scale of
        // 1 goes to 1.2 and back in 0.6 seconds.
        Vector3 sc = item.transform.localScale;
        Sequence sequence = DOTween.Sequence();
        sequence.Append(item.transform.DOScale(sc * 1.2f, 0.3f));
        sequence.Append(item.transform.DOScale(sc, 0.3f));
    }

    public Vector3 GetGuildPos(string dishName)
    {
        return Find(dishName).transform.position;
    }

    /// <summary>
    /// 引导时只有这道菜可以点
    /// </summary>
    public void SetUnClick(string dishName)
    {
        foreach (RecipeItem item in GetComponentsInChildren<RecipeItem>(true))
            item.clickable = item.DishName == dishName;
    }

    public void UpdateItems()
    {
        foreach (RecipeItem item in GetComponentsInChildren<RecipeItem>(true))
            item.Refresh();
    }

    public void PlayUnlockFx()
    {
        // Turning the effect off first lets it restart even when it is still active.
        unlockFx.SetActive(false);
        unlockFx.SetActive(true);
        UpdateItems();
    }

    RecipeItem Find(string dishName)
    {
        return Array.Find(GetComponentsInChildren<RecipeItem>(true), item => item.DishName == dishName);
    }
}
