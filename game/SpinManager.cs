/*
 * Runs the pan-spin cooking step. Start subscribes EndPanOperator to the SpinOnCount game event.
 * StartSteps finds the StirFryFoodCooking object, disables StirFryFoodShake on its direct children
 * and stores the completion callback, which runs when the event fires. StartSteps must have stored
 * a callback before the event arrives.
 */
using System;
using UnityEngine;
using MVC.Models;

public class SpinManager : MonoBehaviour, IstirFryInterface
{
    private GameObject _InitObj;
    public Transform _RoteTransform;
    public Action _CompleteAction;

    private void Start()
    {
        GNotify.GAME.Watch(EGameEvent.Cook.SpinOnCount.ToString(),EndPanOperator);
    }

    /// <summary>
    /// 开始转锅，关闭自动翻炒
    /// </summary>
    /// <param name="OnComplete"></param>
    public void StartSteps(Action OnComplete)
    {
        // This takes the first StirFryFoodCooking found in the scene.
        _InitObj = FindObjectOfType<StirFryFoodCooking>().gameObject;
        DisableShakeObject(_InitObj);
        _CompleteAction = OnComplete;
    }

    /// <summary>
    /// 关闭自动翻炒
    /// </summary>
    public void DisableShakeObject(GameObject _Objects)
    {
        var shakeObj = _Objects.transform;
        // Only direct children are checked, and nothing here re-enables the shake components.
        for (var i = 0; i < shakeObj.childCount; i++)
        {
            if (shakeObj.GetChild(i).GetComponent<StirFryFoodShake>() != null)
                shakeObj.GetChild(i).GetComponent<StirFryFoodShake>().enabled = false;
        }
    }

    /// <summary>
    /// 转锅结束，执行完成回调
    /// </summary>
    public void EndPanOperator()
    {
        // Invoking a null _CompleteAction throws NullReferenceException.
        _CompleteAction();
    }
}
