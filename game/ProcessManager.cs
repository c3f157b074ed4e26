/*
 * Drives the process panel. `Awake` hides it by scaling `container`'s parent to zero.
 * `ShowProcessIcon` scales the panel in, marks earlier steps and the current step, and hides it
 * again after 2.4 seconds. `HideCanvasCall` then plays a transition and invokes the next stage.
 * `OnCompleteBack` waits 2.5 seconds, marks completion, saves `DishName` and loads the
 * `SceneType.餐厅` scene. `OnDestroy` clears the saved dish when completion was never reached.
 */
using System;
using DG.Tweening;
using DraveTia;
using UnityEngine;

public class ProcessManager : KSingleton<ProcessManager>
{
    [Tooltip("是否完成制作")] public bool IsComplete;
    public string _dishesName;

    [Tooltip("流程图标")] public IconAttribute[] iconList;


    public Transform container;
    protected override void Awake()
    {
        base.Awake();
        container.parent.localScale = Vector3.zero;
    }
    public string DishName
    {
        // The getter is private, so only this class can read the name.
        private get { return _dishesName; }
        set { _dishesName = value; }
    }

    /// <summary>
    /// 展示流程面板
    /// </summary>
    public void ShowCanvas()
    {
        container.parent.DOScale(Vector3.one, 0.1f);
        container.DOScale(Vector3.one, 1.2f).SetEase(Ease.OutBack);
    }

    /// <summary>
    /// 显示流程图标
    /// </summary>
    public void ShowIcon()
    {
        foreach (var icon in iconList)
        {
            icon.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public void HideIcon()
    {
        foreach (var icon in iconList)
        {
            icon.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 顺序显示图动画
    /// </summary>
    /// <param name="id"></param>
    /// <param name="_nextStage"></param>
    public void ShowProcessIcon(int id, Action _nextStage)
    {
        HideIcon();
        AudioManager.Play("audio/sfx/CJ02_01");
        container.parent.DOScale(1f, 0.6f).OnComplete(delegate
        {
            ShowIcon();
            AudioManager.Play("audio/sfx/CJ02_02");
            // For example, with id 2, icons 0 and 1 get false and icon 2 gets true. When id equals
            // `iconList.Length`, every icon gets false.
            for (int i = 0; i < id; i++)
            {
                iconList[i].ShowIconAndProp(false);
            }

            if (id < iconList.Length)
            {
                iconList[id].ShowIconAndProp(true);
            }

            DOVirtual.DelayedCall(2.4f, delegate
            {
                HideCanvasCall(_nextStage);
            });
        });
    }

    /// <summary>
    /// 隐藏画板
    /// </summary>
    /// <param name="_NextStage"></param>
    public void HideCanvasCall(Action _NextStage)
    {
        // Once `BackToRestaurant` has set `IsComplete`, a pending delayed hide returns early and
        // `_NextStage` is not called.
        if (IsComplete)     //菜已做完，正在回餐厅
            return;
        AudioManager.Play("audio/sfx/CJ02_03");
        // `_NextStage` waits for the transition's callback, while the panel scales down at once.
        ControlUV.Ins.StartQiQiAnima(UVAnimaType.In, delegate
        {
            _NextStage();
        });
        container.parent.DOScale(Vector3.zero, 0.1f).SetEase(Ease.InOutBack);
    }

    /// <summary>
    /// 返回主菜签
    /// </summary>
    public void OnCompleteBack()
    {
        this.InvokeWaitForSeconds(BackToRestaurant, 2.5f);
    }

    /// <summary>
    /// 退出游戏更改状态
    /// </summary>
    protected override void OnDestroy()
    {
        // Leaving before completion deletes the `PlayerPrefs` key named by `LoadVeg.VegName` and
        // clears `StaticManager.vegName`.
        if (!IsComplete)
        {
            var VegName = LoadVeg.VegName;
            UnityEngine.PlayerPrefs.DeleteKey(VegName.ToString());
            StaticManager.vegName = null;
        }
        base.OnDestroy();
    }
    void BackToRestaurant()
    {
        IsComplete = true;
        StaticManager.vegName = DishName;
        PlayerPrefs.SetString(LoadVeg.VegName.ToString(),DishName);
        // Requires a `SceneLoader` in the scene.
        SceneLoader _sceneLoader = FindObjectOfType<SceneLoader>();
        _sceneLoader.LoadSceneName(SceneType.餐厅.ToString());
    }
}
