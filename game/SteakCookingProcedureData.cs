/*
 * Asset, creatable from the SO menu, listing dishes that each pair a DishesType with step
 * GameObjects.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "SteakCookingProcedureData", menuName = "SO/SteakCookingProcedureData", order = 100)]
public class SteakCookingProcedureData : ScriptableObject
{
    public SteakCookingDish[] dishes;
}

[System.Serializable]
public class SteakCookingDish
{
    public DishesType dishName;
    public GameObject[] steps;
}
