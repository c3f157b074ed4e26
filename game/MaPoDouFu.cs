/*
 * Moves every child of food into the pan's food parent, one per frame, and then calls the stored
 * callback a second later. Each moved child gets a StirFryFoodShake with random force switched on,
 * is placed 0.2 units above the food parent and is shrunk to 80 percent. StartSteps also sets the
 * oil colour alpha to 1.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class MaPoDouFu : MonoBehaviour,IstirFryInterface, IParentToPan
{
    public Transform food;

    StirFryDragFoodIndex foodIndex;
    System.Action complete = null;

    void Start()
    {
        
    }
    void Update()
    {
        
    }

    System.Collections.IEnumerator InitFood() {
        foodIndex = FindObjectOfType<StirFryDragFoodIndex>();
        int index = 0;
        var fireButton = FindObjectOfType<StirFryFireButton>();
        // Reparenting takes the child out of food, so index 0 always holds the next one and the
        // loop ends when food is empty.
        while (food.childCount > 0)
        {
            index++;
            Transform child = food.GetChild(0);
            var shake = child.gameObject.AddComponent<StirFryFoodShake>();
            if (fireButton != null)
            {
                shake.SwitchIngredientRandomForce(fireButton.IsFireOn);
            }
            shake.SwitchIngredientRandomForce(true);
            child.parent = foodIndex.foodParent;
            child.position = new Vector3(foodIndex.foodParent.position.x, foodIndex.foodParent.position.y + 0.2f, foodIndex.foodParent.position.z);
            child.localScale *= 0.8f;
            yield return null;
        }
        // complete is assigned after StartCoroutine, but the coroutine yields before reaching this
        // call, so the callback is set by then even when food starts empty.
        yield return new WaitForSeconds(1);
        complete();
    }
    public void StartSteps(System.Action OnComplete)
    {
        StartCoroutine(InitFood());
        FindObjectOfType<OilColor>().SetAlpha(1f);

        complete = OnComplete;
    }
}
