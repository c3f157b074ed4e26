/*
 * Lets the player drag an ingredient in 3D and drop it on a target. A press must hit
 * dragDetectCollider to begin, after which the ingredient parent follows the pointer. Releasing
 * over dropDetectCollider snaps it to the drop point and raises the finish callback; any other
 * release returns it to where it started. Reset supplies the colliders, transforms, camera and one
 * start and one finish callback, while Awake only creates the empty events.
 */
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine;

public class DragIngredient : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    public bool isDraggingFinished;  //是否拖拽完成
    public Collider dragDetectCollider;  //检测是否可以拖拽的碰撞体
    public Collider dropDetectCollider;  //检测是否可以拖放的碰撞体
    public Transform ingredientParent;  //食材父物体
    public Transform ingredientDropParent;  //食材拖放点父物体
    public Vector3 ingredientDropOffset;  //食材拖放偏移量
    /// <summary>
    /// Keeping this in 0..1 means the dragged ingredient is never placed farther from the camera
    /// than it started.
    /// </summary>
    [Range(0, 1)]
    public float draggingDistanceMultiplier;  //拖拽距离乘算
    public Camera referenceCamera;  //指向的摄像机

    private UnityEvent onStartDragEvent;  //开始拖拽事件
    private UnityEvent onFinishDropEvet;  //完成拖放事件
    private bool isDragging; //是否正在拖拽
    private Vector3 ingredientParentOriginalPosition;  //食材父物体原始的位置

    //初始化
    void Awake()
    {
        isDraggingFinished = false;
        isDragging = false;
        onStartDragEvent = new UnityEvent();
        onFinishDropEvet = new UnityEvent();
    }

    //存储数据
    public virtual void Reset(Collider drag, Collider drop, Transform ingredient, Transform dropParent, Vector3 dropOffset, float dragDistanceMultiplier, Camera cam, UnityAction startDrag, UnityAction finishDrop)
    {
        dragDetectCollider = drag;
        dropDetectCollider = drop;
        ingredientParent = ingredient;
        ingredientDropParent = dropParent;
        ingredientDropOffset = dropOffset;
        draggingDistanceMultiplier = dragDistanceMultiplier;
        referenceCamera = cam;
        // Clearing before adding leaves exactly one listener per event, so calling Reset
        // repeatedly does not stack callbacks.
        onStartDragEvent.RemoveAllListeners();
        onStartDragEvent.AddListener(startDrag);
        onFinishDropEvet.RemoveAllListeners();
        onFinishDropEvet.AddListener(finishDrop);
        isDraggingFinished = false;
        isDragging = false;
    }

    public virtual void OnPointerDown(PointerEventData eventData)
    {
        //从摄像机发射出一条射线
        Ray ray = referenceCamera.ScreenPointToRay(new Vector3(eventData.position.x, eventData.position.y, referenceCamera.farClipPlane));
        // Only dragDetectCollider is tested rather than the whole scene, so presses elsewhere are
        // ignored; the start position is saved before the callback runs, so a missed drop can
        // restore it.
        RaycastHit rayHitInfo;
        //射线检测
        if (dragDetectCollider.Raycast(ray, out rayHitInfo, referenceCamera.farClipPlane))
        {
            //检测到之后开始拖拽
            ingredientParentOriginalPosition = ingredientParent.position;
            if (onStartDragEvent != null)
            {
                onStartDragEvent.Invoke();
            }
            isDragging = true;
        }
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
        if (isDragging)
        {
            //从摄像机发射出一条射线
            Ray ray = referenceCamera.ScreenPointToRay(new Vector3(eventData.position.x, eventData.position.y, referenceCamera.farClipPlane));
            RaycastHit rayHitInfo;
            //射线检测
            if (dropDetectCollider.Raycast(ray, out rayHitInfo, referenceCamera.farClipPlane))
            {
                //检测到之后完成拖拽
                ingredientParent.position = ingredientDropParent.position + ingredientDropOffset;
                if (onFinishDropEvet != null)
                {
                    onFinishDropEvet.Invoke();
                }
                isDraggingFinished = true;
            }
            else
            {
                // A release that misses the drop collider puts the ingredient back at the position
                // saved in OnPointerDown.
                ingredientParent.position = ingredientParentOriginalPosition;
            }
            // Cleared on both outcomes, so the next drag needs a fresh press on the drag collider.
            isDragging = false;
        }
    }

    public virtual void OnDrag(PointerEventData eventData)
    {
        if (isDragging)
        {
            // Depth is a fraction of the saved start distance from the camera; for example,
            // starting 10 units away with a multiplier of 0.5 keeps the ingredient 5 units deep
            // under the pointer.
            ingredientParent.position = referenceCamera.ScreenToWorldPoint(new Vector3(eventData.position.x, eventData.position.y, draggingDistanceMultiplier * (ingredientParentOriginalPosition - referenceCamera.transform.position).magnitude));
        }
    }
}
