/*
 * Keeps tutorial progress as PlayerPrefs keys named after Guild and KitchGuild enum members, and
 * most checks test only whether a key exists. Several checks are one-shot: the first call writes
 * the key and returns true, and every later call returns false. IsEndAllGuild resets the
 * first-vegetable, finish and recipe keys whenever they are not all present, so partial progress
 * starts over. Guide visuals are handed to the Tips and UMaskControl singletons, and pressing T
 * shows the book guide.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
/// <summary>
/// Tips管理
/// </summary>
public class  TipsControl :KSingleton<TipsControl>
{
    public RectTransform BookMask;//菜谱切换浮标
    public Transform DishesBookTip;

    public List<string> _tips;//tips对应

    #region 引导模块相关接口

    /// <summary>
    /// 展示tip
    /// </summary>
    public void ShowTips(){
     }

    /// <summary>
    /// 第一次进入点击蔬菜框 高亮
    /// </summary>
    /// <returns></returns>
    public bool IsGuild()
    {
        Guild type = Guild.FirstVeg;
        // True until any write creates the FirstVeg key. EndGuild's -1 still counts as set.
        return !PlayerPrefs.HasKey(type.ToString());
    }
    /// <summary>
    /// 设置点击结束
    /// </summary>
    public void SetIsGuild()
    {
        Guild type = Guild.FirstVeg;
        PlayerPrefs.SetInt(type.ToString(), 1);
    }
    /// <summary>
    /// 判断大引导结束 所有tip可以显示
    /// </summary>
    /// <returns></returns>
    public bool IsEndFinalGuild()//可以弹tips状态
    {
        Guild key = Guild.Over;
        // One-shot: returns true only on the first call, because the key is stored before
        // returning.
        if (!PlayerPrefs.HasKey(key.ToString()))
        {
            Guild type = Guild.Over;
            PlayerPrefs.SetInt(type.ToString(), 1);
            return true;
        }
        return false;

    }
    /// <summary>
    /// 获取所有引导是否显示
    /// </summary>
    /// <returns></returns>
    public bool IsEndAllGuild()//判断菜篮子和菜谱是否显示
    {
        if (IsEndAllGuideReadOnly())
            return true;

        Guild type = Guild.FirstVeg;
        // Reached when any of the three keys is missing. Deleting all three makes IsGuild true
        // again and IsEndGuild false.
        PlayerPrefs.DeleteKey(type.ToString());
        Guild jieshu = Guild.Finsh;
        PlayerPrefs.DeleteKey(jieshu.ToString());//强制修复
        Guild rec = Guild.Recipe;
        PlayerPrefs.DeleteKey(rec.ToString());
        return false;
    }
    /// <summary>
    /// 获取指定引导是否完全显示
    /// </summary>
    /// <returns></returns>
    public bool IsEndAllGuideReadOnly()//判断菜篮子和菜谱是否显示
    {
        Guild jieshu = Guild.Finsh;
        // All three keys must exist, whatever their stored values.
        if (PlayerPrefs.HasKey(jieshu.ToString())
              &&  PlayerPrefs.HasKey(Guild.FirstVeg.ToString())
                && PlayerPrefs.HasKey(Guild.Recipe.ToString()))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 设置所有引导完成l
    /// </summary>
    /// <returns></returns>
    public bool IsCookiesGuild()//饼干菜谱
    {
        KitchGuild type = KitchGuild.Arrow;
        if (!PlayerPrefs.HasKey(type.ToString()))
        {
            KitchGuild  key = KitchGuild.Arrow;
            PlayerPrefs.SetInt(key.ToString(), 1);
            return true;
        }
        return false;
    }
    /// <summary>
    /// 获取所有引导可以显示
    /// </summary>
    /// <returns></returns>
    public bool IsEndGuild()
    {
        Guild key = Guild.Finsh;
        // GetInt returns 0 for a missing key, so this stays false until SetEndGudie stores 1.
        return PlayerPrefs.GetInt(key.ToString()) > 0;
    }
    /// <summary>
    /// 获取结束大引导
    /// </summary>
    public void SetEndGudie()
    {
        Guild key = Guild.Finsh;
        PlayerPrefs.SetInt(key.ToString(), 1);
    }
    /// <summary>
    /// 点击蔬菜框结束
    /// </summary>
    public void EndGuild()
    {
        Guild key = Guild.FirstVeg;
        // Changes 1 to -1 and nothing else. The key still exists, so HasKey checks such as IsGuild
        // and IsEndAllGuideReadOnly are unaffected.
        if (PlayerPrefs.GetInt(key.ToString()) == 1)
        {
            Guild type = Guild.FirstVeg;
            PlayerPrefs.SetInt(type.ToString(), -1);
        }
    }
    /// <summary>
    /// 引导菜谱
    /// </summary>
    /// <returns></returns>
    public bool RecipeGuild()
    {
        Guild type = Guild.Recipe;
        if (!PlayerPrefs.HasKey(type.ToString()))
        {
            Guild key = Guild.Recipe;
            PlayerPrefs.SetInt(key.ToString(), 1);
            return true;
        }
        return false;
    }
    /// <summary>
    /// 切换Ui引导
    /// </summary>
    /// <returns></returns>
    public void ShowUiBookGuild()
    {
        KSingleton<Tips>.Instance.UEnterGuild(BookMask, DishesBookTip, new Vector3(0, 0,-0.6f), 1.2f, 0.4f, -1);
    }
    /// <summary>
    /// 开启蔬菜盘子遮罩
    /// </summary>
    /// <returns></returns>
    public void GuildVegIcon(Vector3 pos, float scale)
    {
        // The mask appears only while the first-vegetable step is unfinished.
        if (IsGuild())
        {
            KSingleton<UMaskControl>.Instance.MaskVector3Pos(pos, scale);
        }
    }
    /// <summary>
    /// 退出Ui引导切换
    /// </summary>
    /// <returns></returns>
    public void ExitUiBookGuild()
    {
        KSingleton<Tips>.Instance.UExitGuild();
    }

    public void Update(){
        // Pressing T on any frame opens the book guide, whatever the guide progress.
        if (Input.GetKeyDown(KeyCode.T))
        {
            ShowUiBookGuild();
        }
    } 
    #endregion
}
/// <summary>
/// tip主题材质数据
/// </summary>
[System.Serializable]
public class TipDictionary
{
    /// <summary>
    /// Pairs a tip type with the transform used to show it.
    /// </summary>
    public TipEnum tipType;
    public Transform tipTransform; 
}
