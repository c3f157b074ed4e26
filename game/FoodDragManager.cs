/*
 * Drags a world object named "蛋糕" so that it follows the pointer while keeping the grab offset.
 * OnBeginDrag raycasts under the pointer and, for a matching hit, stores the object's screen depth
 * in nearZ and the world offset from pointer to object in _distance. OnDrag reuses both values to
 * place the dragged object each frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class FoodDragManager : EventTrigger
{
    public float nearZ;
    public Vector3 _distance;

    // Start is called before the first frame update
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        var results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventData, results); //以鼠标为触发点投射一道射线，射线碰撞的所有物体会存储在传参列表中  
        // If several hits share the name, the last one in the list sets the values.
        foreach (var result in results) //遍历检测碰撞到的物体  
            if (result.gameObject.name == "蛋糕")
            {
                var p = result.gameObject.transform.position;
                // The object's camera depth is stored so that later screen-to-world conversions
                // land on the same plane as the object.
                nearZ = Camera.main.WorldToScreenPoint(p).z;
                // For example, with the object at (2,0,5) and the pointer mapping to (1.5,0,5),
                // _distance is (0.5,0,0).
                _distance = -Camera.main.ScreenToWorldPoint(
                                new Vector3(eventData.position.x, eventData.position.y, nearZ)) + p;
            }
    }

    public override void OnDrag(PointerEventData eventData)
    {
        // If no matching hit occurred at drag start, nearZ and _distance keep their earlier
        // values.
        if (eventData.pointerDrag.gameObject.name == "蛋糕")
            //物体跟着鼠标位置走
            eventData.pointerDrag.gameObject.transform.position =
                Camera.main.ScreenToWorldPoint(
                    new Vector3(eventData.position.x, eventData.position.y, nearZ)) + _distance;
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
    }
}
