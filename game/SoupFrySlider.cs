/*
 * Runs the soup step. On Awake it adds a DragPan, aimed at the child transform, to the food index
 * object. StartSteps starts cooking, blocks the controller's movement and reports completion one
 * second later.
 */
using System;
using UnityEngine;

public class SoupFrySlider : MonoBehaviour,IstirFryInterface
{
    public GameObject child;
    bool isNowPre = false;
    Action complete;
    public Transform sliderPosition;

    StirFryDragFoodIndex foodindex;
    void Awake()
	{
        foodindex = FindObjectOfType<StirFryDragFoodIndex>();
        // Each Awake adds another DragPan to the shared food index object.
        DragPan pan =  foodindex.gameObject.AddComponent<DragPan>();
        pan.colliderObj = child.transform;
    }


    public void StartSteps(Action OnComplete)
    {
        complete = OnComplete;
        // Completion comes from this timer, not from any player action.
        this.InvokeWaitForSeconds(() => {
            complete();
        },1);
        foodindex.GetComponentInParent<StirFryController>().foodCooking.StartCooking();
        foodindex.GetComponentInParent<StirFryController>().moveDisabled = true;
    }
    public void DisableShakeObject(GameObject _Objects)
    {
        Transform child = _Objects.transform;
        // Only direct children are checked.
        for (int i = 0; i < child.childCount; i++)
        {
            if (child.GetChild(i).GetComponent<StirFryFoodShake>() != null)
            {
                child.GetChild(i).GetComponent<StirFryFoodShake>().enabled = false;
            }
        }
    }
    void Delay()
    {
        complete();
    }
}
