using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Mouse dragging across a plane: a press on the object's colliders (its children's included)
/// starts a drag, the object follows the pointer ray's hit on the plane, and on release it tweens
/// back to where the drag began unless an OnMouseUp handler kills that tween.
/// </summary>
public class PlaneDragging : MonoBehaviour, IPlaneDragging
{
    public event EventHandler<PlaneDragStartEventArgs> BeforeDrag;
    public event EventHandler OnDragStart;
    public event EventHandler OnMouseUp;

    protected bool isDragging;
    protected bool canDragInternally = true;
    protected Vector3 origin;

    private Transform draggingPlane;
    private Vector3 grabOffset;

    public bool Draggable { get; set; } = true;

    public bool CanDrag
    {
        get { return Draggable && canDragInternally; }
    }

    public bool IsDragging
    {
        get { return isDragging; }
    }

    public void SetDraggingPlane(Transform plane)
    {
        draggingPlane = plane;
    }

    protected virtual void Start()
    {
        origin = transform.position;
    }

    protected virtual void Update()
    {
        Vector3 point;
        if (!isDragging)
        {
            if (Input.GetMouseButtonDown(0) && CanDrag && IsPointerOver())
            {
                StartDrag();
            }
        }
        else if (!Input.GetMouseButton(0))
        {
            OnMouseButtonUp();
        }
        else
        {
            if (PointerOnPlane(out point))
            {
                transform.position = point + grabOffset;
            }
            OnDragging();
        }
    }

    protected virtual void OnStartDrag() { }

    protected virtual void OnDragging() { }

    protected virtual void OnMouseButtonUp()
    {
        isDragging = false;
        // Started before OnMouseUp is raised, so a handler that accepts the drop can kill it.
        canDragInternally = false;
        transform.DOMove(origin, 0.3f).OnComplete(() => canDragInternally = true);
        if (OnMouseUp != null)
        {
            OnMouseUp(this, EventArgs.Empty);
        }
    }

    private void StartDrag()
    {
        PlaneDragStartEventArgs e = new PlaneDragStartEventArgs { Draggaable = true };
        if (BeforeDrag != null)
        {
            BeforeDrag(this, e);
        }
        if (!e.Draggaable)
        {
            return;
        }
        origin = transform.position;
        Vector3 point;
        grabOffset = PointerOnPlane(out point) ? origin - point : Vector3.zero;
        isDragging = true;
        OnStartDrag();
        if (OnDragStart != null)
        {
            OnDragStart(this, EventArgs.Empty);
        }
    }

    private bool IsPointerOver()
    {
        foreach (RaycastHit hit in Physics.RaycastAll(Camera.main.ScreenPointToRay(Input.mousePosition)))
        {
            if (hit.transform.IsChildOf(transform))
            {
                return true;
            }
        }
        return false;
    }

    // Without a plane set, the drag stays level with where it began.
    private bool PointerOnPlane(out Vector3 point)
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        Plane plane = draggingPlane != null ? new Plane(draggingPlane.up, draggingPlane.position) : new Plane(Vector3.up, origin);
        float enter;
        bool hit = plane.Raycast(ray, out enter);
        point = ray.GetPoint(enter);
        return hit;
    }
}
