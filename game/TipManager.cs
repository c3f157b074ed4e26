using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Tweener = DG.Tweening.Tweener;

// Left out of the build: KSingleton.cs declares KSingleton<T> with the first-wins rule its users need.
#if false
#region KSingleton

/// <summary>
/// Instance looks up objects by the tag "&lt;TypeName&gt;_KSingleton", and that tag must exist in
/// the project. Otherwise assigning it throws, the error is logged, and Instance returns null.
/// </summary>
public class KSingleton<T> : MonoBehaviour, IDisposable where T : MonoBehaviour
{
    private static T _instance;

    [Obsolete("Please use 'Instance' instead")]
    public static T instance => _instance; //for compatibility

    public static T Instance
    {
        [System.Diagnostics.DebuggerHiddenAttribute]
        get
        {
            if (_instance == null)
            {
                GameObject go;
                try
                {
                    // Only active objects are found, so an inactive tagged object leads to a
                    // second one being created.
                    var gos = GameObject.FindGameObjectsWithTag(typeof(T).Name + "_KSingleton");
                    if (gos.Length <= 0)
                    {
                        go = new GameObject
                        {
                            name = typeof(T).Name,
                            tag = typeof(T).Name + "_KSingleton"
                        };
                        _instance = go.AddComponent<T>();
                        go.AddComponent<AudioListener>();
                        return _instance;
                    }

                    if (gos.Length == 1)
                    {
                        _instance = gos[0].GetComponent<T>();
                        return _instance;
                    }

                    // With more than one tagged object, nothing is chosen and Instance returns
                    // null.
                    Debuger.LogError(string.Format("Multiple ksingleton:<color=yellow>{0}</color>", typeof(T).Name));
                }
                catch (Exception e)
                {
                    Debuger.LogError(e.ToString());
                }
            }

            return _instance;
        }
    }

    #region Dispose

    public virtual bool IsDisposed { get; protected set; }

    /// <summary>
    ///     【Safe】Dispose self as a common object.
    /// </summary>
    public virtual void Dispose()
    {
        // IsDisposed makes repeat calls harmless. Overrides of InternalDispose must call base, or
        // the flag is never set.
        if (!IsDisposed) InternalDispose();
        GC.SuppressFinalize(this);
    }

    /// <summary>
    ///     Used by subclass
    /// </summary>
    protected virtual void InternalDispose()
    {
        IsDisposed = true;
    }

    #endregion Dispose

    // Unity Event
    protected virtual void OnApplicationQuit()
    {
        // Cleared on quit so the static reference does not outlive the play session.
        _instance = null;
    }

    protected virtual void Awake()
    {
        // The latest component to wake becomes the instance, replacing any earlier one.
        _instance = this as T;
    }

    protected virtual void OnDestroy()
    {
        if (!IsDisposed) Dispose();
    }
}

public class KSingletonMono<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T instance { get; private set; }

    protected virtual void Awake()
    {
        // The first instance is kept across scene loads, and later ones are destroyed inside
        // Awake. Code in an override after base.Awake still runs on the destroyed copy.
        if (instance == null)
        {
            instance = this as T;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            DestroyImmediate(gameObject);
        }
    }
}

#endregion KSingleton
#endif

public class TipManager : KSingleton<TipManager>
{
    public TipsControl _tipManager;

    [Tooltip("抽象接口给予 枚举")]
    public Tips _tips;

    public bool IsGuild()
    {
        return _tipManager.IsGuild();
    }

    public bool IsEndFinalGuild()
    {
        return _tipManager.IsEndFinalGuild();
    }

    public bool IsEndAllGuild()
    {
        return _tipManager.IsEndAllGuild();
    }
}

public class Tips : KSingleton<Tips>
{
    [Tooltip("上层手指指引")]
    public Transform UhandGuild;

    [Tooltip("下层手指指引")]
    public Transform GhandGuild;

    private List<KeyValues> _listName = new List<KeyValues>();

    protected override void Awake()
    {
        base.Awake();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    public void GEnterGuild()
    {
    }

    public void ChooseType(DishesType _tip)
    {
        foreach (var _kv in _listName)
            if (_kv._dishType == _tip)
            {
            }
    }

    public void GExitGuild()
    {
    }

    /// <summary>
    /// The hand is hidden while it is placed and the mask is moved. After delayTime it appears and
    /// tweens to position plus offset and back. A times value of -1 loops forever in DOTween.
    /// </summary>
    public void UEnterGuild(RectTransform mask, Transform aimTF, Vector3 offset, float RunTime, float delayTime,
        int times = -1)
    {
        UhandGuild.gameObject.SetActive(false);
        UhandGuild.position = aimTF.position;
        UhandGuild.rotation = aimTF.rotation;
        UhandGuild.localScale = aimTF.localScale;
        ControlMaskDiving.Instance.MaskVector2Pos(mask);
        this.InvokeWaitForSeconds(() =>
        {
            UhandGuild.gameObject.SetActive(true);
            // The start point is read when the delay ends, not when the method is called.
            UhandGuild.DOMove(UhandGuild.position + offset, RunTime).SetLoops(times, DG.Tweening.LoopType.Yoyo)
                .SetEase(DG.Tweening.Ease.Linear);
        }, delayTime);
    }

    public void UExitGuild()
    {
        // Kills tweens that target this Transform. Without it, calling UEnterGuild again would
        // stack a second looping tween.
        DG.Tweening.DOTween.Kill(UhandGuild);
        UhandGuild.gameObject.SetActive(false);
        ControlMaskDiving.Instance.HideMask();
    }
}

/// <summary>
/// Serializable so dish and object pairs can be filled in from the inspector.
/// </summary>
[Serializable]
public class KeyValues
{
    public DishesType _dishType;

    public GameObject _Value;
}
