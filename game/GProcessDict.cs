/*
 * Asset, created from the SO menu, that pairs each dish type with an array of step id strings.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "GProcessDict", menuName = "SO/GProcessDict", order = 100)]
public class GProcessDict : ScriptableObject
{
    public GProcessInfo[] dishes;
}


[System.Serializable]
public class GProcessInfo
{
    public DishesType dishType;
    public string[] stepIdList;
}
