/*
 * Moves this object along a vertical track while the pointer drags over a collider on
 * CaSiQi(Clone), a child of this object's grandparent, keeping it between that object's start and
 * end markers. Start caches the marker positions, Update derives the depth offset z from h and d,
 * and OnDrag places the object using h, d and z.
 */
using UnityEngine;

public class BrushInputController:MonoBehaviour {

    private Vector3 startPos;
    private Vector3 endPos;

    public bool isBottomReached;
    public bool isTopReached;

    public float d;
    public bool isCut;
    public bool isConst;

    public float h;
    public float z;

    void Start()
    {
        // Both marker positions are read only once, so moving CaSiQi(Clone) afterwards leaves
        // these bounds stale.
        startPos = this.transform.parent.parent.Find("CaSiQi(Clone)").Find("start").position;
        endPos = this.transform.parent.parent.Find("CaSiQi(Clone)").Find("end").position;
    }

    private void Update()
    {
        // z becomes -0.108 + d only when h equals 0.12; any other h gives 0.
        if (h == 0.12f)
            z = -0.108f+d;
        else
            z = 0;
    }


    public void OnDrag()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        //射线检测  如果没有这个不行  问题是碰撞检测时   会影响到rolling事件
        //因此 射线检测时   只检测碰撞面积最小的那个碰撞体看是否点击到了
        if (this.transform.parent.parent.Find("CaSiQi(Clone)").Find("collider").GetComponent<Collider>().Raycast(ray, out hit, 1000f)) 
        {
            // Checked in order: at or above start pins the object to the top and sets
            // isTopReached; below end with isCut false snaps it to the bottom, and sets
            // isBottomReached only if the top was reached first; anything else, including below
            // end while isCut is true, follows the hit point.
            if (hit.point.y >= startPos.y)
            {
                isTopReached = true;
                this.transform.position = new Vector3(this.transform.position.x, startPos.y + h - d, startPos.z + z);
            }
            else if (hit.point.y <= endPos.y && !isCut && isTopReached)
            {
                isBottomReached = true;
                isTopReached = false;
                this.transform.position = new Vector3( this.transform.position.x,endPos.y + h - d, endPos.z + z);
            }
            else if(hit.point.y <= endPos.y && !isCut)
            {
                this.transform.position = new Vector3(this.transform.position.x, endPos.y + h - d , endPos.z + z);
            }
            else
            this.transform.position = new Vector3(this.transform.position.x,hit.point.y + h - d , hit.point.z + z);
        }
    }
}
