/*
 * Editor-created asset that holds two serialized tables: lists of dish-to-message pairs grouped by
 * id, and eat, delay and lifetime timings for each animal type.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "FoodTime-info", menuName = "SO/Time", order = 101)]
public class FoodTimeMessage :ScriptableObject
{
    public Key_Value[] message;
    public DifAnimatorTime[] time;
    
}


[System.Serializable]
public class Key_Value
{
    public int id;
    public StoreMessage[] mes;
}
[System.Serializable]
public class StoreMessage
{
    public DishesType name;
    public GameMessage veg;
}
[System.Serializable]
public class DifAnimatorTime {
    public int Id;
    public AnimalsType type;
    public float eatTime;
    public float delayTime;
    public float lifeTime;
}
