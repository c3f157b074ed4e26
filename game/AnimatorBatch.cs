/*
 * Fans a single Animator command out to a group of animators, so several characters or parts can
 * be driven by one call. Every extension method walks the given array in order and forwards its
 * arguments unchanged to the same-named Animator method on each element; there is no shared state
 * and no required call order. An empty array does nothing, while a null array or null element
 * throws, and an exception on one element stops the loop before later animators are reached. The
 * Hotfix attribute marks the class for XLua so its methods can be patched from Lua.
 */
using XLua;
using UnityEngine;

/// <summary>
/// 动画批量操作
/// </summary>
[Hotfix]
public static class AnimatorBatch
{
    #region 扩展方法

    /// <summary>
    /// 以淡入淡出的方式过渡到指定的动画状态
    /// </summary>
    public static void CrossFade(this Animator[] anims, string stateName, float transitionDuraiton, int layer = 0, float normalizedTime = 0f)
    {
        // Here transitionDuraiton is a fraction of the current state's length rather than seconds,
        // so 0.25 on a 2-second clip blends over about 0.5 seconds, and animators in states of
        // different lengths blend for different real times.
        foreach(var a in anims)
        {
            a.CrossFade(stateName, transitionDuraiton, layer, normalizedTime);
        }
    }
    /// <summary>
    /// 以淡入淡出的方式过渡到指定的动画状态
    /// </summary>
    public static void CrossFade(this Animator[] anims, int stateNameHash, float transitionDuraiton, int layer = 0, float normalizedTime = 0f)
    {
        // Same loop as the string overload; a hash precomputed once with Animator.StringToHash can
        // be passed and reused for every animator in the array.
        foreach (var a in anims)
        {
            a.CrossFade(stateNameHash, transitionDuraiton, layer, normalizedTime);
        }
    }
    /// <summary>
    /// 在一段给定固定时间内以淡入淡出方式过渡到某个动画状态（不受时间缩放影响）
    /// </summary>
    public static void CrossFadeInFixedTime(this Animator[] anims, string stateName, float transitionDuration, int layer = 0, float normalizedTime = 0f)
    {
        // Unlike CrossFade, transitionDuration is in seconds, so every animator blends over the
        // same length of time whatever its clip length.
        foreach (var a in anims)
        {
            a.CrossFadeInFixedTime(stateName, transitionDuration, layer, normalizedTime);
        }
    }
    /// <summary>
    /// 在一段给定固定时间内以淡入淡出方式过渡到某个动画状态（不受时间缩放影响）
    /// </summary>
    public static void CrossFadeInFixedTime(this Animator[] anims, int stateNameHash, float transitionDuration, int layer = 0, float normalizedTime = 0f)
    {
        foreach (var a in anims)
        {
            a.CrossFadeInFixedTime(stateNameHash, transitionDuration, layer, normalizedTime);
        }
    }
    /// <summary>
    /// 在给定的层上播放具有给定哈希ID的状态
    /// </summary>
    public static void Play(this Animator[] anims, int stateNameHash, int layer = 0, float normalizedTime = 0f)
    {
        // With the default normalizedTime of 0, each state restarts from its beginning; 0.5 would
        // start every animator halfway through its own clip.
        foreach (var a in anims)
        {
            a.Play(stateNameHash, layer, normalizedTime);
        }
    }
    /// <summary>
    /// 在给定的层上播放具有给定名称的状态
    /// </summary>
    public static void Play(this Animator[] anims, string stateName, int layer = 0, float normalizedTime = 0f)
    {
        foreach (var a in anims)
        {
            a.Play(stateName, layer, normalizedTime);
        }
    }
    /// <summary>
    /// 在给定的层上播放具有给定ID的状态（不受时间缩放影响）
    /// </summary>
    public static void PlayInFixedTime(this Animator[] anims, int stateNameHash, int layer = 0, float fixedTime = 0f)
    {
        // fixedTime is an offset in seconds, e.g. 1.5 starts every animator 1.5 seconds into the
        // state rather than at a fraction of it.
        foreach (var a in anims)
        {
            a.PlayInFixedTime(stateNameHash, layer, fixedTime);
        }
    }
    /// <summary>
    /// 在给定的层上播放具有给定名称的状态（不受时间缩放影响）
    /// </summary>
    public static void PlayInFixedTime(this Animator[] anims, string stateName, int layer = 0, float fixedTime = 0f)
    {
        foreach (var a in anims)
        {
            a.PlayInFixedTime(stateName, layer, fixedTime);
        }
    }
    /// <summary>
    /// 清除指定为触发器的参数
    /// </summary>
    public static void ResetTrigger(this Animator[] anims, string name)
    {
        // Clears a trigger still pending on each animator so a transition requested earlier does
        // not fire later.
        foreach (var a in anims)
        {
            a.ResetTrigger(name);
        }
    }
    /// <summary>
    /// 清除指定为触发器的参数
    /// </summary>
    public static void ResetTrigger(this Animator[] anims, int id)
    {
        foreach (var a in anims)
        {
            a.ResetTrigger(id);
        }
    }
    /// <summary>
    /// 设置表示 name 参数的 bool 值
    /// </summary>
    public static void SetBool(this Animator[] anims, string name, bool value)
    {
        // Writes one value to every element, so afterwards all animators agree on this parameter
        // whatever their earlier values were.
        foreach (var a in anims)
        {
            a.SetBool(name, value);
        }
    }
    /// <summary>
    /// 设置表示 id 参数的 bool 值
    /// </summary>
    public static void SetBool(this Animator[] anims, int id, bool value)
    {
        foreach (var a in anims)
        {
            a.SetBool(id, value);
        }
    }
    /// <summary>
    /// 设置表示 name 参数的浮点数
    /// </summary>
    public static void SetFloat(this Animator[] anims, string name, float value)
    {
        // This overload sets the float at once with no damping, e.g. 1.0 moves every animator's
        // input straight to 1.0.
        foreach (var a in anims)
        {
            a.SetFloat(name, value);
        }
    }
    /// <summary>
    /// 设置表示 id 参数的浮点数
    /// </summary>
    public static void SetFloat(this Animator[] anims, int id, float value)
    {
        foreach (var a in anims)
        {
            a.SetFloat(id, value);
        }
    }
    /// <summary>
    /// 设置表示 name 参数的整数
    /// </summary>
    public static void SetInteger(this Animator[] anims, string name, int value)
    {
        foreach (var a in anims)
        {
            a.SetInteger(name, value);
        }
    }
    /// <summary>
    /// 设置表示 id 参数的整数
    /// </summary>
    public static void SetInteger(this Animator[] anims, int id, int value)
    {
        foreach (var a in anims)
        {
            a.SetInteger(id, value);
        }
    }
    /// <summary>
    /// 设置表示 name 参数的触发器
    /// </summary>
    public static void SetTrigger(this Animator[] anims, string name)
    {
        // A trigger stays set on each animator until a transition consumes it, so an animator with
        // no matching transition keeps it pending.
        foreach (var a in anims)
        {
            a.SetTrigger(name);
        }
    }
    /// <summary>
    /// 设置表示 id 参数的触发器
    /// </summary>
    public static void SetTrigger(this Animator[] anims, int id)
    {
        foreach (var a in anims)
        {
            a.SetTrigger(id);
        }
    }
    #endregion
}
