/*
 * Holds, as a ScriptableObject asset, the boiling procedure for each dish, each one a stir-fry
 * procedure plus a Scoop or Stew mode, and looks one up by dish type.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Purchasing;
using XLua;

public enum BoilMode
{
    Scoop, // 舀
    Stew // 炖
}

[Serializable]
public class BoilProcedureData : StirFryProcedureData
{
    [Tooltip("制作模式")]
    public BoilMode mode;
}

[XLua.Hotfix]
[CreateAssetMenu(fileName = "BoilProcedureConfig", menuName = "SO/BoilProcedureConfig", order = 100)]
public class BoilProcedureConfig : ScriptableObject
{
    public BoilProcedureData[] dataList;

    /// <summary>
    /// Linear search that returns the first entry whose dishName matches, or null if none does;
    /// StartStage reads the result's mode directly, so every dish type it starts needs an entry
    /// here.
    /// </summary>
    public BoilProcedureData GetProcedure(DishesType dishType)
    {
        int i = 0;
        for (i = 0; i < dataList.Length; i++)
        {
            if (dataList[i].dishName == dishType)
            {
                return dataList[i];
            }
        }

        return null;
    }
}
