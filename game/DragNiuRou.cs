/*
 * Lets the player drag the beef into the pan once StartSteps has enabled dragging. While a drag is
 * active, Update casts a ray from the mouse each frame. When that ray hits the food index's
 * collider, the drag ends and the children of the control's "food" node get a shake component,
 * move under the food parent and become visible, with a sound. OperationComplete is then called.
 * On release, the beef returns to the position recorded in StartSteps.
 */
using System;
using UnityEngine;
using DraveTia;
public class DragNiuRou : DragCondimentBase, IStirFryDragFood, IstirFryInterface
{
    public Transform endPosi;
    Transform colliderObj;
    StirFryDragFoodIndex foodIndex;
    Action Complete;
    Vector3 startPosi;

    InvisibleBounds bounds;

    [HideInInspector]
    public float dragTime;
    [HideInInspector]
    public float dis = 0.1f;

    StirFryDragFoodControl foodControl;

    // Use this for initialization
    void Start()
    {
        // Dragging stays off until StartSteps runs, so the beef cannot move before its step
        // begins.
        isCanDrag = false;
        foodControl = GetComponentInParent<StirFryDragFoodControl>();
        bounds = FindObjectOfType<InvisibleBounds>();
        base.Start();
    }

    public void StartSteps(Action OnComplete)
    {
        isCanDrag = true;
        Complete = OnComplete;
        startPosi = this.transform.position;

        // The collider found here is what OnDrag compares ray hits against.
        foodIndex = FindObjectOfType<StirFryDragFoodIndex>();
        colliderObj = foodIndex.foodCollider;
    }


    // Update is called once per frame
    void Update()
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

        // The dragged beef moves onto the named layer; DragOver restores Default.
        SetDragObjLayer("食物层");
    }

    public override void OnDraging(Vector3 posi)
    {
        transform.position = posi;
    }

    public override void DragOver()
    {
        // On release the beef snaps back to the position recorded in StartSteps.
        transform.position = startPosi;
        SetDragObjLayer("Default");
    }

    //碰撞
    void OnDrag()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // RaycastAll returns every hit, so the target still counts when other colliders lie nearer
        // along the ray.
        RaycastHit[] hit = Physics.RaycastAll(ray);
        foreach (RaycastHit hitObj in hit)
        {
            if (hitObj.collider.transform == colliderObj)
            {
                Over();
                // Clearing isDrag stops further raycasts, so Over runs once per drop.
                isDrag = false;

                return;
            }
        }
    }

    //游戏成功
    void Over()
    {
        Transform parent = transform.parent;
        Acti();
        OperationComplete();
    }

    //激活被切开的牛肉
    void Acti()
    {
        Pour();
        Transform food = foodControl.transform.Find("food");
        StirFryFireButton fireBtn = FindObjectOfType<StirFryFireButton>();
        // Child 0 is always taken because reparenting removes it from food, which shrinks
        // childCount until the loop reaches zero.
        while (food.childCount > 0)
        {
            Transform child = food.GetChild(0);
            StirFryFoodShake shake = child.gameObject.AddComponent<StirFryFoodShake>();
            if (fireBtn != null)
                shake.SwitchIngredientRandomForce(fireBtn.IsFireOn);
            child.parent = foodIndex.foodParent;
            child.gameObject.SetActive(true);
        }
        AudioManager.Play("audio/sfx/CJ04_04", AudioPlayMode.Multiple);
    }

    void DragBons(Vector3 posi)
    {
        dragTime += Time.deltaTime;
        Vector3 xPosi = transform.position;
        posi.y = xPosi.y;

        // Bounds are inset by dis plus a margin: with dis 0.1, x stays 0.13 inside both side
        // markers.
        posi.x = Mathf.Clamp(posi.x, bounds.right.position.x + dis + 0.03f, bounds.left.position.x - dis - 0.03f);

        posi.z = Mathf.Clamp(posi.z, bounds.up.position.z + dis + 0.02f, bounds.dowm.position.z - dis);

        transform.position = posi;
    }
}
