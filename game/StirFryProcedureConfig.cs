/*
 * A ScriptableObject listing stir-fry procedures per dish, each with a step index and step prefabs
 * paired with times. GetProcedure scans dataList in order and returns the first entry whose
 * dishName matches, or null when none does.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "StirFryProcedureConfig", menuName = "SO/StirFryProcedureConfig", order = 100)]
public class StirFryProcedureConfig : ScriptableObject
{
    public StirFryProcedureData[] dataList;

    public StirFryProcedureData GetProcedure(DishesType dishType)
    {
        for (int i = 0; i < dataList.Length; i++)
        {
            if(dataList[i].dishName == dishType)
            {
                return dataList[i];
            }
        }
        return null;
    }
}

[System.Serializable]
public class StirFryProcedureData
{
    public DishesType dishName;
    public int stepIndex;
    public StirFryProcedureStep[] steps;
}
[System.Serializable]
public class StirFryProcedureStep
{
    public GameObject prefab;
    public float time;
}
