/*
 * Drives one customer through walking to a seat, ordering, waiting, eating, paying and leaving,
 * chaining each phase through callbacks from NpcControl or through the Wait coroutine. The dish
 * field is the shared state: it is set on ordering, cleared on eating or leaving, and checked by
 * the waiting timeout so that a served customer does not leave angry. Each wait counts down only
 * while NpcRule is absent or not paused, and SetState pairs an animator trigger with that state's
 * sound.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 顾客：走到座位，点菜，等菜（等不到就生气离开），吃饭，付钱，离开；暂停时（打开菜谱、去厨房）计时停止
/// </summary>
[RequireComponent(typeof(NpcControl))]
public class Npc : MonoBehaviour
{
    public int seatId;                      //座位号，从1开始
    public GameObject bezier;               //行走曲线（每个顾客一份）
    public float waitTime = 40f;
    NpcControl control;
    Animator anim;
    int animalIndex;
    string dish;                            //点的菜，吃上或离开后为null

    public void MoveToTarget(Transform seat, int seatId, int animalIndex, Transform endPos)
    {
        this.seatId = seatId;
        this.animalIndex = animalIndex;
        control = GetComponent<NpcControl>();
        anim = GetComponentInChildren<Animator>();
        if (control.bezierControl == null)
            control.InitialBezier(Instantiate(bezier, transform));    //随顾客跨场景保留
        if (control.eatNode == null)
            control.IntialEatPoint(EatManager.Instance.animatorNode[animalIndex].npde[seatId - 1].node.GetComponent<EatPoint>());
        control.WriteToEatPoint();
        SetState(NpcState.走路, true);
        control.MoveToSeat(animalIndex, seatId - 1, transform, Order);
    }

    void Order()
    {
        if (NpcRule.Instance != null && NpcRule.Instance.IsPause)      //在厨房或菜谱打开时到座，回来再点菜
        {
            StartCoroutine(Wait(0.01f, Order));
            return;
        }
        // With an empty match list, the customer orders the store's first food. Otherwise a dish
        // is picked from the match list.
        dish = GlobalIns.matchList.IsEmpty() ? GlobalIns.store.GetFoodName(0) : GlobalIns.matchList.FindOneExitedVeg();
        SetState(NpcState.点菜);
        SoundData.PlayOrderSound(animalIndex);
        Menu().ShowUiPanel(seatId - 1, new string[] { dish, null });
        // When the wait ends, the customer leaves angry only if dish is still set. If TotalEatTime
        // or Leave has already cleared it, the timeout has no effect.
        StartCoroutine(Wait(waitTime, () =>
        {
            if (dish != null)
                Leave(NpcState.生气, control.GetAngryTime(animalIndex));
        }));
    }

    public bool MatchFood(string dish)
    {
        return this.dish != null && this.dish == dish;
    }

    /// <summary>
    /// 是要的菜就开心，否则生气
    /// </summary>
    public bool NpcAnimator(string dish)
    {
        bool accepted = MatchFood(dish);
        SetState(accepted ? NpcState.开心 : NpcState.生气);
        return accepted;
    }

    public void TotalEatTime()
    {
        // The dish is copied before it is cleared so that the eat node and the sold price can
        // still use it. Clearing it here stops the order timeout from firing.
        string eaten = dish;
        dish = null;
        Menu().ExitDining(seatId - 1);
        control.ShowEatFoodNode(eaten);
        SetState(NpcState.吃饭);
        StartCoroutine(Wait(control.GetEatTime(animalIndex), () =>
        {
            SetState(NpcState.付钱);
            SoundData.PlayPaymentSound(animalIndex);
            GNotify.GAME.Send("锁定付钱状态", "1", null);
            control.ShowMoneyCallBack(seatId - 1, () => Leave(NpcState.开心, control.GetHappyTime(animalIndex)),
                new string[] { GlobalIns.store.GetSoldPrice(eaten).ToString() });
        }));
    }

    void Leave(NpcState state, float delay)
    {
        // The order panel is closed only while an order is pending, because TotalEatTime has
        // already closed it for a served customer.
        if (dish != null)
            Menu().ExitDining(seatId - 1);
        dish = null;
        SetState(state);
        StartCoroutine(Wait(delay, () =>
        {
            SetState(NpcState.走路, true);
            control.MoveToLeave(animalIndex, seatId - 1, transform, () => Destroy(gameObject));
        }));
    }

    /// <summary>
    /// 菜单面板在餐厅场景里，换场景后重新找
    /// </summary>
    NpcControl Menu()
    {
        if (control.showMenu == null)
            control.showMenu = FindObjectOfType<ShowMenu>();
        return control;
    }

    IEnumerator Wait(float time, Action done)
    {
        while (time > 0)
        {
            if (NpcRule.Instance == null || !NpcRule.Instance.IsPause)
                time -= Time.deltaTime;
            yield return null;
        }
        done();
    }

    /// <summary>
    /// 状态名即动画触发器名，同时播放该状态的音效
    /// </summary>
    void SetState(NpcState state, bool loop = false)
    {
        if (anim != null)
            anim.SetTrigger(state.ToString());
        if (NpcData.Instance != null)
            NpcData.Instance.PlaySound(animalIndex, state, loop);
    }
}
