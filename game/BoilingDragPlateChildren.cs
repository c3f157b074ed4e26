/*
 * Drag step that carries a plate's contents into a drop area. Dragging stays disabled from Awake
 * until StartStep supplies the controller, the drop collider and the drag plane. During a drag,
 * once the mouse ray hits the drop collider, the plate snaps over its centre and hands every child
 * over to it. Children with a Rigidbody become physical and gain a shake component. Children that
 * are boiling ingredients are told they were placed. The drag then ends, the plate returns to its
 * origin and the step is complete.
 */
using UnityEngine;
using DG.Tweening;

public class BoilingDragPlateChildren : PlaneDragging, ICommonStep
{
    private BoilingStageController controller;
    private bool stepCompleted;
    private Collider dropCol;

    public bool StepCompleted
    {
        get { return stepCompleted; }
        private set { stepCompleted = value; }
    }

    private void Awake()
    {
        Draggable = false;
    }

    public void StartStep(object controller)
    {
        this.controller = (BoilingStageController)controller;

        dropCol = this.controller.DropCollider;

        SetDraggingPlane(this.controller.dragPlaneObj);

        Draggable = true;
    }

    protected override void OnDragging()
    {
        if (FFU.DoRaycastFromMouseAll(dropCol, Mathf.Infinity, Physics.DefaultRaycastLayers))
        {
            Bounds dropRange = dropCol.bounds;
            Vector3 aim = dropRange.center;
            transform.position = new Vector3(aim.x, transform.position.y, aim.z);
            // Re-parenting moves each child out of this transform, so reading index 0 until none
            // remain visits every child exactly once.
            while (transform.childCount > 0)
            {
                Transform child = transform.GetChild(0);
                child.SetParent(dropCol.transform);
                Rigidbody rigid = child.GetComponent<Rigidbody>();
                if (rigid != null)
                {
                    rigid.isKinematic = false;
                    StirFryFoodShake shake = child.gameObject.AddComponent<StirFryFoodShake>();
                    shake.stirfryRandomForceMultiplier = 25;
                    shake.speed = 1.5f;
                }
                IBoilingDetailedIngredient iIngredient = child.GetComponent<IBoilingDetailedIngredient>();
                if(iIngredient != null)
                {
                    iIngredient.OnPlace(controller);
                }
            }
            Draggable = false;
            StepCompleted = true;
            OnMouseButtonUp();
            transform.position = origin;
            // Finishes any running tweens at once, so no leftover motion pulls the plate away from
            // the origin it was just reset to.
            transform.DOKill(true);
        }
    }

    protected override void OnStartDrag()
    {
        base.OnStartDrag();
    }
}
