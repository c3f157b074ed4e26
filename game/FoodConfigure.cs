/*
 * A ScriptableObject asset holding a food type list, created from the SO/FoodConfigue menu.
 */
using UnityEngine;
[CreateAssetMenu(fileName = "Food-info" , menuName = "SO/FoodConfigue", order = 100)]
public class FoodConfigure : ScriptableObject
{
    public FoodType[] foodList;
}
