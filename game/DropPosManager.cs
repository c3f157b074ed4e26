/*
 * Holds scene objects in an indexed array; SearchPos returns the world position of the object at
 * the given id, so id must be a valid index.
 */
using System;
using UnityEngine;
[Serializable]
public class AreaFood
{
    public Transform area;
    public int id;
}
[Serializable]
public class FoodDic
{
    public DishesType name;
    public GameObject prefab;
}

public class DropPosManager : KSingleton<DropPosManager>
{
    public GameObject[] list;
    public Vector3 SearchPos(int id)
    {
        return list[id].transform.position;
    }
}
