/*
 * On start, finds the StirFryFoodCooking object and turns off the shake component on each of its
 * direct children, so the food there stops shaking.
 */
using System;
using DraveTia;
using UnityEngine;

public class SoupShakeDisable : MonoBehaviour
{
    System.Action _completeAction;
    void Start()
    {
        GameObject food =  FindObjectOfType<StirFryFoodCooking>().gameObject;
        DisableShakeObject(food);
    }
    void Update()
    {

    }
    public void DisableShakeObject(GameObject _Objects)
    {
        Transform child = _Objects.transform;
        // Grandchildren are not visited.
        for (int i = 0; i < child.childCount; i++)
        {
            if (child.GetChild(i).GetComponent<StirFryFoodShake>() != null)
            {
                child.GetChild(i).GetComponent<StirFryFoodShake>().enabled = false;
            }
        }
    }
}
