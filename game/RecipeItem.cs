/*
 * Represents one dish in the recipe book. Its price, lock state and affordability are read from
 * the store, and a click is sent only when both the item and its parent RecipeBook accept clicks.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 菜谱中的一道菜，点击发出"点击项"（sender为本项）
/// </summary>
public class RecipeItem : MonoBehaviour, IPointerClickHandler
{
    public string DishName;
    public GameObject lockMark;             //未解锁标记
    public bool clickable = true;

    public int Price
    {
        get { return GlobalIns.store.GetPrice(DishName); }
    }

    public bool IsLocked
    {
        get { return !RecipeBook.CheckUnlock(DishName); }
    }

    public bool Afforable
    {
        // Calling ChangeMoney(0) reads the balance without changing it.
        get { return GlobalIns.store.ChangeMoney(0) >= Price; }
    }

    public void Refresh()
    {
        if (lockMark != null)
            lockMark.SetActive(IsLocked && Price > 0);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (clickable && GetComponentInParent<RecipeBook>().Interactable)
            GNotify.GAME.Send("点击项", this);
    }
}
