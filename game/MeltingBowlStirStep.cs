/*
 * Starts the bowl's first stir, then checks each frame for StirComplete; once it is set, the
 * completion callback runs and this step object is destroyed.
 */
using System;
using UnityEngine;
using XLua;

public class MeltingBowlStirStep : MonoBehaviour, IstirFryInterface
{
    private Action onComplete;
    private MeltingBowl bowl;

    public void StartSteps(Action OnComplete)
    {
        onComplete = OnComplete;

        var index = FindObjectOfType<StirFryDragFoodIndex>();
        bowl = index.foodParent.GetComponentInChildren<MeltingBowl>();
        if (bowl != null) {
            bowl.Stir();
        } else {
            Debug.LogError("can't find the melting bowl.");
            // With no bowl, completion fires here at once, because Update's null check on bowl
            // means it can never fire it.
            onComplete();
            Destroy(gameObject);
        }
    }

    private void Update()
    {
        if (bowl != null && bowl.StirComplete) {
            onComplete();
            Destroy(gameObject);
        }
    }
}
