/*
 * One dish entry: its type, bowl prefab, and ordered step prefabs.
 */
using UnityEngine;

[System.Serializable]
public class BowlFillingDataDish
{
    public DishesType dishName;
    public GameObject bowlPrefab;
    public GameObject[] steps;
}
