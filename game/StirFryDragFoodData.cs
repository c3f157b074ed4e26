/*
 * A ScriptableObject asset whose AllFood entries each hold a list of food names, each paired with
 * a time value.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "StirFryDragFoodData", menuName = "ScriptableObjects/StirFryDragFoodData", order = 100)]
public class StirFryDragFoodData : ScriptableObject
{
    public StirFryDragFood[] AllFood;
}

[System.Serializable]
public class StirFryDragFoodDataItem
{
    public string foodName;
    public float time;
}
[System.Serializable]
public class StirFryDragFood
{
   public StirFryDragFoodDataItem[] foodIndex;
}
