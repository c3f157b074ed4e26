using System;
using System.Collections;
using UnityEngine;
/// <summary>
/// Stir fry slider.
/// </summary>
public class StirFrySlider : MonoBehaviour,IstirFryInterface
{
    /// <summary>
    /// The complete.
    /// </summary>
    private Action complete;
    /// <summary>
    /// Awake method is called when the script gets violated
    /// Usually during the program load
    /// </summary>
    private void Awake ()
    {
        
    }

    /// <summary>
    /// Update method is called once per frame.
    /// </summary>
    private void Update ()
    {

    }
    /// <summary>
    /// Start the steps.
    /// </summary>
    /// <param name="OnComplete">On complete.</param>
    public void StartSteps(Action OnComplete)
    {
        complete = OnComplete;
        StartCoroutine(StepsCoroutine());
    }
    /// <summary>
    /// Steps the coroutine.
    /// </summary>
    /// <returns>The coroutine.</returns>
   IEnumerator StepsCoroutine()
    {//find the fire and turn on
        // Starts cooking on the first StirFryFoodCooking found in the scene, so one must exist.
        FindObjectOfType<StirFryFoodCooking>().StartCooking();
        // Waits one frame, so completion is reported after StartSteps has returned.
        yield return null;
        complete();
    }
}
