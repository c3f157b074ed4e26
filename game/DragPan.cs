/*
 * Lets the player drag across the pan's surface and tilt or flick the device to work the pan.
 * While a drag is on the pan, a hidden collider object follows the ray's hit point on the pan. At
 * start, the collider's StirFryStirrer is given the scene's food parent. Each frame, a forward
 * tilt asks the parent StirFryController to roll the container. An upward drag direction asks it
 * to move the pan. The collider is hidden at start and again after every drag.
 */
using DG.Tweening;
using DraveTia;
using UnityEngine;

public class DragPan : BaseDragDirection
{
    /// <summary>
    /// Screen-pixel pointer position captured when a drag begins.
    /// </summary>
    private Vector3 startPosi;
    public Transform colliderObj;

    private void Start()
    {
        base.Start();
        colliderObj.gameObject.SetActive(false);
        colliderObj.GetComponent<StirFryStirrer>().parent = FindObjectOfType<StirFryDragFoodIndex>().foodParent;
    }

    private void Update()
    {
        base.Update();
        Vector3 acc = Input.acceleration;
        // Checked every frame, so RollContainer keeps being called for as long as the tilt stays
        // above 0.3.
        if (acc.z > 0.3f)
        {
            GetComponentInParent<StirFryController>().RollContainer();
        }
    }

    public override void DragBegin(GameObject obj)
    {
        base.DragBegin(obj);
        startPosi = Input.mousePosition;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // RaycastAll is used so that the pan is still found when food lies in front of it along
        // the ray.
        RaycastHit[] hit = Physics.RaycastAll(ray);
        foreach (RaycastHit item in hit)
        {
            if (item.transform == transform)
            {
                colliderObj.gameObject.SetActive(true);
                colliderObj.position = item.point;
                isDrag = true;
                // Sinks the collider 0.05 units below the hit point, for example y 1.00 becomes
                // 0.95.
                colliderObj.position = new Vector3(colliderObj.position.x, colliderObj.position.y - 0.05f,colliderObj.position.z);
            }
        }
    }
    public override void OnDraging(Vector3 posi)
    {
        base.OnDraging(posi);
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit[] hit = Physics.RaycastAll(ray);
        foreach (RaycastHit item in hit)
        {
            if (item.transform == transform)
            {
                // If the ray misses the pan this frame, the collider stays where it was last
                // placed.
                colliderObj.position = item.point;
            }
        }
    }
    public override void DragOver()
    {
        base.DragOver();
        colliderObj.gameObject.SetActive(false);
    }
    /// <summary>
    /// Only the up direction does anything, and the base handler is not called.
    /// </summary>
    public override void Direction(BaseDragDiretionEnum direction)
    {
        if(direction == BaseDragDiretionEnum.up)
        {
            GetComponentInParent<StirFryController>().MovePan();
        }
    }
}
