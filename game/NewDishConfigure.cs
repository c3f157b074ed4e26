/*
 * A ScriptableObject asset listing dishes, each pairing a DishesType with its prefab and a scale
 * value.
 */
using UnityEngine;
[CreateAssetMenu(fileName = "DishName",menuName = "SO/Food",order = 101)]
public class DishesConfigure : ScriptableObject
{
    public DishDictionary[] dishes;
    
}
[System.Serializable]
public class DishDictionary
{
    public float scale;
    public DishesType dish;
    public GameObject prefabs;
}
