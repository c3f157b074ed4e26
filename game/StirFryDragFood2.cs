/*
 * Handles a food item made of several pieces that the player drags into the pan. Dragging stays
 * off until StartSteps enables it, records the resting position and looks up the food index and
 * its collider. While dragging, the item follows the pointer. Each frame, a ray through the
 * pointer is tested against that collider. A hit pours the food, hands every piece to the food
 * parent and calls OperationComplete. Releasing before a hit snaps the item back to where it
 * rested.
 */
using DG.Tweening;
using DraveTia;
using System;
using UnityEngine;

/// <summary>
/// 食材-块状
/// </summary>
public class StirFryDragFood2 : DragCondimentBase , IStirFryDragFood
{
    private Transform colliderObj;
    private StirFryDragFoodIndex foodIndex;
    private Action Complete;
    private Vector3 startPosi;
    private void Start()
    {
        base.Start();
        isCanDrag = false;
    }
    public void StartSteps(Action OnComplete)
    {
        isCanDrag = true;
        Complete = OnComplete;
        // The position is taken when StartSteps is called, so DragOver returns the item to that
        // spot.
        startPosi = transform.position;
        foodIndex = FindObjectOfType<StirFryDragFoodIndex>();
        colliderObj = foodIndex.foodCollider;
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
        if(foodIndex == null)
        {
            Debug.LogError("请调用init函数");
        }
        // Removes each piece's Rigidbody so the pieces travel with the parent instead of falling
        // under physics.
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
            if(item.collider.transform == colliderObj)
            {
                Over();
                // Clearing isDrag stops Update from calling OnDrag again, so Over runs only once
                // per drag.
                isDrag = false;
                break;
            }
        }
    }

    private void Over()
    {
        Pour();
        SetDragObjLayer("Default");
        var fire = FindObjectOfType<StirFryFireButton>();
        // Always takes child 0, because reparenting removes it and shrinks childCount; stepping by
        // index would skip pieces.
        while (transform.childCount > 0)
        {
            var item = transform.GetChild(0);
            var shake = item.gameObject.AddComponent<StirFryFoodShake>();
            if (fire != null)
            {
                shake.SwitchIngredientRandomForce(fire.IsFireOn);
            }
            item.parent = foodIndex.foodParent;
            // Drops each piece 0.2 units above the food parent, for example at y 1.0 it lands at y
            // 1.2, and shrinks it to 80 percent size.
            item.position = new Vector3(foodIndex.foodParent.position.x, foodIndex.foodParent.position.y + 0.2f, foodIndex.foodParent.position.z);
            item.localScale = item.localScale * 0.8f;
        }
        var par = transform.parent;
        AudioManager.Play("audio/sfx/CJ04_04", AudioPlayMode.Multiple);
        OperationComplete();
    }
}
