/*
 * Editor-created asset holding an array of DishDictionary entries.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "PlateFood", menuName = "SO/PlateFoods", order = 102)]
public class PlateConfigure : ScriptableObject
{
    public DishDictionary[] _list;
}
