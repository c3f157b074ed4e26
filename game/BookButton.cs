/*
 * Controls a recipe book's page buttons. Each page turn sets an animator trigger, hides the
 * objects in arrayList and switches FlipState between its two values. After 0.7 seconds it shows
 * the buttons again through AppearPropButList, which also passes the new state to pageMesList.
 * FlipToAimIcon runs the same show path for a target page and then places a guide highlight near a
 * given transform. CloseMenu destroys the object after a delay.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class BookButton : MonoBehaviour
{
    public Animator bookButAnim;
    public PageMesList pageMesList;
    public List<GameObject> arrayList = new List<GameObject>();//存储的书本按钮
    public List<DishesType> VegList = new List<DishesType>();
    /// <summary>
    /// AppearPropButList passes this value, cast to int, to pageMesList after each turn.
    /// </summary>
    RePlaceBState FlipState;

    /// <summary>
    /// 进入菜谱按钮准备操作
    /// </summary>
    public void Awake()
    {
    }

    /// <summary>
    /// 进入菜品按钮准备操作
    /// </summary>
    public void EnterBook()
    {

    }
    /// <summary>
    /// 按钮变化 向左翻
    /// </summary>
    public void FlipLOver()
    {
        // A turn back happens only from Right, so calling this while already Left does nothing and
        // repeated calls cannot stack animations.
        if (FlipState == RePlaceBState.Right)
        {
            bookButAnim.SetTrigger("逆翻");
            HidePropButList();
            FlipState = RePlaceBState.Left;
            // The buttons stay hidden for 0.7 seconds while the turn plays, then reappear for the
            // new state.
            DOVirtual.DelayedCall(0.7f, () =>
            {
                AppearPropButList();
            }
            );
        }
    }
    /// <summary>
    /// 菜按钮向右翻
    /// </summary>
    public void FlipROver()
    {
        // Turns forward only from Left, and the new state is Right.
        if (FlipState == RePlaceBState.Left)
        {
            bookButAnim.SetTrigger("正翻");
            HidePropButList();
            FlipState = RePlaceBState.Right;
            DOVirtual.DelayedCall(0.7f, () =>
                {
                    AppearPropButList();
                }
            );
        }
    }
    /// <summary>
    /// //跳转到按钮对应菜谱
    /// </summary>
    public void FlipToAimIcon(BookPage page, Transform guild = null)
    {
        switch (page)
        {

            case BookPage.第一页:
                // Shows the first page's buttons after 0.1 seconds without turning.
                DOVirtual.DelayedCall(0.1f, () =>
                {
                    AppearPropButList();
                }
                );
                DOVirtual.DelayedCall(1f, () =>
                {
                    // The true argument runs this delay on unscaled time, so it still fires when
                    // timeScale is zero. Subtracting (-0.2, 0, 0) moves the highlight 0.2 units
                    // right: a guide at (1, 0, 0) gives (1.2, 0, 0).
                    KSingleton<TipsControl>.Instance.GuildVegIcon(guild.position - new Vector3(-0.2f, 0, 0), 0.3f);
                }, true);
                break;

            case BookPage.第二页:
                DOVirtual.DelayedCall(0.1F, () =>
                {
                    AppearPropButList();
                }).OnComplete(() =>
                {
                    // Runs after the buttons are shown and turns back to the other side, but only
                    // if FlipState is Right at that moment.
                    FlipLOver();
                });
                DOVirtual.DelayedCall(1f, () =>
                {
                    KSingleton<TipsControl>.Instance.GuildVegIcon(guild.position - new Vector3(-0.2f, 0, 0), 0.3f);
                }, true);
                break;
        }
    }
    /// <summary>
    /// 菜谱界面Close方法
    /// </summary>
    public void CloseMenu()
    {
        // Destruction waits 0.8 seconds instead of happening at once.
        DOVirtual.DelayedCall(0.8F, () =>
        {
            OnDestroyBook();
        }
        );
    }
    /// <summary>
    /// 显示菜的按钮列表
    /// </summary>
    public void AppearPropButList()
    {
        foreach (GameObject oneObj in arrayList)
        {
            oneObj.SetActive(true);
        }
        // Runs after every show, so pageMesList always receives the state just set by the turn
        // methods.
        pageMesList.FlipInitAimPage((int)FlipState);
    }
    /// <summary>
    /// 隐藏属性按钮列表
    /// </summary>
    public void HidePropButList()
    {
        foreach (GameObject oneObj in arrayList)
        {
            oneObj.SetActive(false);
        }
    }

    /// <summary>
    /// 自爆
    /// </summary>
    public void OnDestroyBook()
    {
        Destroy(gameObject);
    }
}
