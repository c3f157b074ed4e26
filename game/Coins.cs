/*
 * Coin worth Price that is collected by a click. Begin parses Price from s[0], sets LifeTime to
 * delayTime and allows clicks only after 0.2 seconds. Exit removes the model and collider, shows
 * the particle and passes it to CoinsManager with Notify as callback; Notify fires _complete,
 * shows Price on the canvas 0.1 seconds later and sends two GNotify messages.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DraveTia;

public class Coins : IAPeriod
{
    bool delayClick = false;
    public int Price;
    public GameObject particle;
    public GameObject coins;
    public override void Begin(string[] s)
    {
        delayClick = false;
        Price = int.Parse(s[0]);
        LifeTime = delayTime;
        this.InvokeWaitForSeconds(() =>
        {
            delayClick = true;
        }, 0.2f);
    }
    public override void OnPointerClick(PointerEventData eventData)
    {
        if (delayClick)
        {
            AudioManager.Play("audio/sfx/TY00_01", AudioPlayMode.Multiple, false, -1f);
            Exit();
        }
    }
    public override void Exit()
    {
        // isInvoke limits this teardown to the first call.
        if (!isInvoke)
        {

            Destroy(coins);
            GetComponent<Collider>().enabled = false;
            Destroy(gameObject, 3.5f);
            particle.SetActive(true);
            CoinsManager.Instance.DoMoveMonTxt(particle.transform, delayTime, Notify);
            AudioManager.Play("audio/sfx/CJ01_05", AudioPlayMode.Multiple, false, -1f);
        }
        isInvoke = true;
    }
    public void Notify()
    {
        _complete();
        this.InvokeWaitForSeconds(delegate
        {
            CanvasManager.Instance.ShowNums(Price, true);
        }, 0.1f);
        // 恢复加减按钮状态
        GNotify.GAME.Send("锁定付钱状态", "0", null);
        GNotify.GAME.Send("特效", "金币闪光", null);
    }
}
