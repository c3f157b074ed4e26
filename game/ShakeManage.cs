/*
 * Receives three game notifications and passes each one to the IMatch component on the first child
 * of each child slot. The two light cases stop at the first slot whose MatchMessage returns true.
 * The heavy case calls MatchsWithoutAction on every occupied slot. It then re-broadcasts the dish
 * as a direct click and ignores repeats for one second.
 */
using UnityEngine;
using static DraveTia.Event.Notifier;

/// <summary>
/// 接收Tips提示框的全局通知
/// </summary>
public class ShakeManage : MonoBehaviour
{
    #region - 데이터成员 -
    bool isLock;
    #endregion

    #region - 系统函数 -
    // Use this for initialization
    public void Start()
    {
        // Subscribed in Start and removed in OnDestroy, so a notification sent before Start is not
        // received.
        GNotify.GAME.Watch("盘子名字", ShakeBaseAimProp);
        GNotify.GAME.Watch("炒蛋引导", ShakeBaseAim);
        GNotify.GAME.Watch("提示框点击菜", ShakeAimProp);
    }

    public void OnDestroy()
    {
        GNotify.GAME.Unwatch("盘子名字", ShakeBaseAimProp);
        GNotify.GAME.Unwatch("炒蛋引导", ShakeBaseAim);
        GNotify.GAME.Unwatch("提示框点击菜", ShakeAimProp);
    }
    #endregion

    #region - 功能函数 -
    /// <summary>
    /// 收到食物上出菜口瞄准CD消息(轻震)
    /// </summary>
    /// <param name="name"></param>
    public void ShakeBaseAim(Args name)
    {
        string _name = name.sender as string;

        for (int i = 0; i < this.transform.childCount; i++)
        {
            // Slots without children are skipped; the first child of each occupied slot is
            // expected to carry an IMatch.
            if (this.transform.GetChild(i).childCount > 0
                && this.transform.GetChild(i).GetChild(0).GetComponent<IMatch>().MatchMessage(_name))
            {             
                return;
            }
        }
    }

    /// <summary>
    /// 类推菜引导全局通知（轻震）
    /// </summary>
    /// <param name="name"></param>
    public void ShakeBaseAimProp(Args name)
    {
       
        // Only the first entry of the string array is matched, so the sender must be a non-empty
        // string array.
        string[] message = name.sender as string[];

        for (int i = 0; i < this.transform.childCount; i++)
        {
            if (this.transform.GetChild(i).childCount > 0
                && this.transform.GetChild(i).GetChild(0).GetComponent<IMatch>().MatchMessage(message[0]))
            {            
                return;
            }
        }
    }

    /// <summary>
    /// 收到消息瞄准精灵下降加速响应（重震）
    /// </summary>
    /// <param name="name"></param>
    public void ShakeAimProp(Args name)
    {
        if (!isLock)
        {
            string message = name.sender as string;
            for (int i = 0; i < this.transform.childCount; i++)
            {
                // The empty body means a true result does not stop the loop, so every occupied
                // slot is called.
                if (this.transform.GetChild(i).childCount > 0
                  && this.transform.GetChild(i).GetChild(0).GetComponent<IMatch>().MatchsWithoutAction(message))
                {                   
                }
            }
            //禁止重复点击(防止事件监听多次调用)
            isLock = true;
            // Released after one second, so a second notification within that time neither matches
            // nor re-sends "直接点击".
            this.InvokeWaitForSeconds(() => isLock = false, 1.0f);
            GNotify.GAME.Send("直接点击", message);
        }
    }
    #endregion
}
