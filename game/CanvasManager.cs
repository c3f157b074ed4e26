/*
 * Singleton that connects game notifications to the cookbook button, the return button, the money
 * text and a mask. Awake subscribes six named notifications, and OnDestroy removes the same six.
 * Each handler parses the sender payload, a string or string array, and writes flags or a dish
 * type onto btn_CookBook. Start hides both buttons until every guide step is recorded as finished,
 * and OnShowButton reveals the cookbook later. A counter turns payment lock and unlock messages
 * into one on/off flag.
 */
using UnityEngine;
using UnityEngine.Events;
using DraveTia;
using static DraveTia.Event.Notifier;
using Talmenix.Uno.LogCat;

public class CanvasManager : KSingleton<CanvasManager>
{
    public ReturnButton btn_Return;
    public CookBookBtn btn_CookBook;
    public ShowMoney txt_Money;
    public GameObject mask;

    static UnityAction onfunc;
    /// <summary>
    /// Net count of payment locks still open. It can go below zero if unlocks outnumber locks.
    /// </summary>
    int payLocks;

    protected override void Awake()
    {
        base.Awake();
        GNotify.GAME.Watch("盘子名字", MakeVecMesInit);
        GNotify.GAME.Watch("直接点击", ClickButton);
        GNotify.GAME.Watch("新菜谱", MakeUpNewVecTip);
        GNotify.GAME.Watch("关闭书籍", SetLockBook);
        GNotify.GAME.Watch("堵塞", IsPayState);
        GNotify.GAME.Watch("锁定付钱状态", LockBtnInPay);
        // Registers CheckButton with LogCat under the name "Test".
        LogCat.AddFunction("Test", new LogFuncListener(CheckButton));
    }

    public void Start()
    {
        Initial();
    }

    protected void Initial()
    {
        // Uses the read-only check, so starting the scene does not delete stored guide keys the
        // way IsEndAllGuild does.
        if(!KSingleton<TipsControl>.Instance.IsEndAllGuideReadOnly()){
            btn_CookBook.gameObject.SetActive(false);
            btn_Return.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 显示书按钮
    /// </summary>
    public void OnShowButton()
    {
        btn_CookBook.gameObject.SetActive(true);
        // Restarts the "init" animation state each time the button is shown.
        btn_CookBook.gameObject.GetComponent<Animator>().Play("init");
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        GNotify.GAME.Unwatch("盘子名字", MakeVecMesInit);
        GNotify.GAME.Unwatch("直接点击", ClickButton);
        GNotify.GAME.Unwatch("新菜谱", MakeUpNewVecTip);
        GNotify.GAME.Unwatch("关闭书籍", SetLockBook);
        GNotify.GAME.Unwatch("堵塞", IsPayState);
        GNotify.GAME.Unwatch("锁定付钱状态", LockBtnInPay);
    }

    /// <summary>
    /// 引导tip态
    /// </summary>
    /// <param name="value"></param>
    public void MakeUpNewVecTip(Args value)
    {
        btn_CookBook.ShakeCookBook();
        string[] keyType = value.sender as string[];
        // Only the first array element is used, and Enum.Parse throws if it is not a DishesType
        // member name.
        btn_CookBook.keyType = (DishesType)System.Enum.Parse(typeof(DishesType), keyType[0]);
    }


    /// <summary>
    /// 获取付费状态
    /// </summary>
    public void IsPayState(Args data)
    {
        int isGuide = int.Parse(data.sender as string);
        // Only the payload "1" turns IsPay on. Any other number turns it off, and non-numeric text
        // makes int.Parse throw.
        btn_CookBook.IsPay = isGuide == 1 ? true : false;
    }
    /// <summary>
    /// 锁定付费状态
    /// </summary>
    public void LockBtnInPay(Args data)
    {
        int isLock = int.Parse(data.sender as string);
        // Each "1" adds a lock and any other value removes one, so the flag stays on until every
        // lock is released. Two locks then one unlock leave 1 and IsPlayMoney true; a second
        // unlock gives 0 and false.
        btn_CookBook.IsPlayMoney = (payLocks += isLock == 1 ? 1 : -1) > 0;
    }
    /// <summary>
    /// 显示遮罩
    /// </summary>
    /// <param name="isSHow"></param>
    public void ShowMask(bool isSHow)
    {
        mask.SetActive(isSHow);

    }
    /// <summary>
    /// 锁住菜谱切换
    /// </summary>
    public void SetLockBook()
    {
        btn_CookBook.IsLock = false;
    }

    public bool IsOpenState(){
        return btn_CookBook.IsLock;
    }
    /// <summary>
    /// 锁定按钮
    /// </summary>
    public void LockButton()
    {
        btn_CookBook.IsLock = true;
    }
    /// <summary>
    /// 直接点击菜谱
    /// </summary>
    public void ClickButton(Args data)
    {
        string str = data.sender as string;
        // The click type and dish are assigned before ClickBooKBut, so the call runs with this
        // notification's values.
        btn_CookBook.click = ClickType.notDirect;
        btn_CookBook.keyType = (DishesType)System.Enum.Parse(typeof(DishesType), str);
        btn_CookBook.ClickBooKBut();
    }
    /// <summary>
    /// 开启制作原料菜单
    /// </summary>
    /// <param name="value"></param>
    public void MakeVecMesInit(Args value)
    {
    }

    /// <summary>
    /// 金额直接显示
    /// </summary>
    public void ShowMoney()
    {
        txt_Money.ShowMoneyTxt();
    }

    /// <summary>
    /// 金额动态数字显示，添加金额
    /// </summary>
    /// <param name="num"></param>
    public void ShowNums(int num, bool isAdd)
    {
        txt_Money.ShowTweenNum(num, isAdd);
    }

    public static void CheckButton()
    {
        GameObject go = GameObject.Find("菜谱");
        if (go == null)
        {
            Debug.LogError("dont find menu");
            return;
        }
        // Logs at error level so the output shows even when lower levels are filtered, then moves
        // the object to a fixed world position.
        Debug.LogError("find menu, isActive " + go.activeSelf);
        Debug.LogError("menu position" + go.transform.position);
        go.transform.position = new Vector3(2.3f, -1.7f, 97.4f);
    }
}
