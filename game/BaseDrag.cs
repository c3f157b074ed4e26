/*
 * Drives mouse dragging of a Unity object: Update polls the left button each frame, tests
 * dragTarget on press, then routes hold and release to OnDrag and DragOver. OnDowm stores the
 * cursor-to-object world offset, so OnDraging gets positions that keep the grab point under the
 * cursor.
 */
using UnityEngine;
using DG.Tweening;
using Talmenix;
using UnityEngine.EventSystems;

public abstract class BaseDrag : MonoBehaviour {
	protected Vector3 offset;				//拖拽时对象与物体直接偏移量
	protected bool isDrag;					//是否开始拖拽
	protected bool isCanDrag = true;
	public bool raycastAll = true;
	public GameObject meshCollider;			// 监测点击与拖拽的物体，如果没有绑定则为当前物体
	private GameObject dragTarget;

	/// <summary>
	/// dragTarget must be set before Update's first press test; it falls back to this object.
	/// </summary>
	protected void Start()
	{
		if(meshCollider!=null){
			dragTarget = meshCollider;
		}else{
			dragTarget = this.gameObject;
		}
	}

	protected virtual void Update()
	{
		if (Input.GetMouseButton(0))
		{
			if (Input.GetMouseButtonDown(0))		// 点击事件
			{
				var isRay = raycastAll?FFU.DoRaycastFromMouseAll(dragTarget, float.PositiveInfinity, Physics.DefaultRaycastLayers):FFU.DoRaycastFromMouse(dragTarget, float.PositiveInfinity, Physics.DefaultRaycastLayers);
				if(isRay){
					OnDowm(gameObject);
				}
			}
			else if (isDrag)						// 拖拽事件
			{
				OnDrag();
			}
		}else if(Input.GetMouseButtonUp(0)){
			if (isDrag)								// 落点事件
			{
				DragOver();
			}
			// isDrag clears on any release, so every drag needs a fresh press.
			isDrag = false;
		}
	}

	protected void OnDowm(GameObject obj)
	{
		// A multi-touch press leaves isDrag false, so no drag callbacks fire.
		if (!isCanDrag||Input.touchCount > 1)
		{
			return ;
		}

		isDrag = true;
		Vector3 vec = Input.mousePosition;
		Vector3 v3 = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// Gives the cursor the object's screen depth so the world point lies on the object's depth
		// plane.
		vec.z = v3.z;
		offset = Camera.main.ScreenToWorldPoint(vec) - gameObject.transform.position;
		DragBegin(obj);
	}

	protected void OnDrag()
	{
		Vector3 vec = Input.mousePosition;
		Vector3 v3 = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		vec.z = v3.z;

		// Example: grabbed 0.5 units right of the pivot, a cursor at x=3 yields x=2.5.
		OnDraging(Camera.main.ScreenToWorldPoint(vec) - offset);
	}

	public void SetDragObjLayer(string layeName)
	{
		gameObject.layer = LayerMask.NameToLayer(layeName);
		gameObject.transform.SetChildrenLayer(LayerMask.NameToLayer(layeName));
	}

	/// <summary>
	/// 开始拖拽
	/// </summary>
	public virtual void DragBegin(GameObject obj){}
	/// <summary>
	/// 结束拖拽
	/// </summary>
	public virtual void DragOver(){}
	/// <summary>
	/// 拖拽中的事件
	/// </summary>
	/// <param name="posi">坐标值(屏幕世界坐标)</param>
	public virtual void OnDraging(Vector3 posi){}
}
