/*
 * Moves colliderObj to the point where a ray from the main camera meets this object's collider. A
 * press or click starts the drag and places the object slightly lower, then Update follows the
 * pointer each frame until the left mouse button is released.
 */
using UnityEngine;
using XLua;

public class StirFryDragCollider : MonoBehaviour {
    public Transform colliderObj;
    Vector3 startPosi;
    bool isDrag = false;

    void Start()
    {
        EventTriggerListener.Get(gameObject).onDown = OnDowm;
        EventTriggerListener.Get(gameObject).onClick = OnDowm;
    }

    void Update()
    {
        if (isDrag)
        {

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // RaycastAll with a transform check means colliders in front of this object don't
            // block the hit.
            RaycastHit[] hits = Physics.RaycastAll(ray);
            foreach (RaycastHit hit in hits)
            {
                if (hit.transform == transform)
                {
                    colliderObj.position = hit.point;
                }

            }
            // Dragging ends only after a frame in which this object was tracked, so the last hit
            // position is kept.
            if (Input.GetMouseButtonUp(0))
                isDrag = false;
        }
    }
    private void OnDowm(GameObject obj)
    {
      
        startPosi = Input.mousePosition;
        Ray ray =  Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit[] hits = Physics.RaycastAll(ray);
        foreach (RaycastHit hit in hits)
        {
            if(hit.transform == transform)
            {
                colliderObj.position = hit.point;
                isDrag = true;
                // The 0.05 downward shift is applied only on the first press; hits during the drag
                // in Update are used without it.
                colliderObj.position = new Vector3(colliderObj.position.x,colliderObj.position.y-0.05f,colliderObj.position.z);
            }
            
        }
    }

}
