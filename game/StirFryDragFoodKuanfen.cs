/*
 * Handles a single food item that is dragged into the pan and then cooked in place. The food index
 * and its collider are looked up in Start, so the scene needs a StirFryDragFoodIndex. Dragging is
 * enabled by StartSteps, which also stores the callback and the resting position. When the pointer
 * ray hits the collider, Over moves the first child under the food parent at targetLocalPos. It
 * then starts that child's cooking, invokes the callback and calls OperationComplete.
 */
using DraveTia;
using System;
using UnityEngine;

public class StirFryDragFoodKuanfen : DragCondimentBase, IStirFryDragFood
{
    /// <summary>
    /// Local position under the food parent where the food is placed.
    /// </summary>
    public Vector3 targetLocalPos;
    private Transform colliderObj;
    private StirFryDragFoodIndex foodIndex;
    private Action Complete;
    private Vector3 startPosi;
    private void Start()
    {
        isCanDrag = false;
        base.Start();
        foodIndex = FindObjectOfType<StirFryDragFoodIndex>();
        colliderObj = foodIndex.foodCollider;
    }
    public void StartSteps(Action OnComplete)
    {
        isCanDrag = true;
        Complete = OnComplete;
        startPosi = transform.position;
    }
    private void Update()
    {
        base.Update();
        if (isDrag)
        {
            OnDrag();
        }
    }
    public override void DragBegin(GameObject obj)
    {
        base.DragBegin(obj);
        for (int i = 0; i < transform.childCount; i++)
        {
            Destroy(transform.GetChild(i).GetComponent<Rigidbody>());
        }
        SetDragObjLayer("食物层");
    }
    public override void OnDraging(Vector3 posi)
    {
        transform.position = posi;
    }
    public override void DragOver()
    {
        transform.position = startPosi;
        SetDragObjLayer("Default");
    }

    private void OnDrag()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit[] hit = Physics.RaycastAll(ray);
        foreach (RaycastHit item in hit)
        {
            if (item.collider.transform == colliderObj)
            {
                Over();
                // Prevents Over from running again on later frames of the same drag.
                isDrag = false;
                break;
            }
        }
    }

    private void Over()
    {
        Pour();
        SetDragObjLayer("Default");
        // Only the first child is moved, and Unity's GetChild throws if the item has no children.
        var food = transform.GetChild(0);
        // The child must carry an IStirfryUnmovableIngredient, otherwise StartCooking dereferences
        // null.
        var ingredient = food.GetComponent<IStirfryUnmovableIngredient>();
        ingredient.StartCooking();
        food.parent = foodIndex.foodParent;
        food.localPosition = targetLocalPos;
        AudioManager.Play("audio/sfx/CJ04_04", AudioPlayMode.Multiple);
        // Complete is set only in StartSteps, so Over relies on that call having come first.
        Complete();
        OperationComplete();
    }
}
