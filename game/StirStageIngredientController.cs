/*
 * Lets the player drag an ingredient on screen and drop it into a container. Pointer down saves
 * the start position and a fixed depth. Drag keeps IngredientParent under the pointer at that
 * depth, and pointer up casts a ray at the drop-target collider. A hit hands the ingredient to
 * StirStageSubMainController and a miss snaps it back. SetCamera and SetDropTargetCollider must be
 * called before the first press.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class StirStageIngredientController : SlideInputDetector
{
    public string voiceKey;
    private float distanceToCamera;
    private Vector3 originalPosition;
    private Camera targetCamera;
    private Collider dropTargetCollider;
    private Transform ingredientParent;

    protected new void Awake()
    {
        base.Awake();
        ingredientParent = transform.Find("IngredientParent");
    }

    public void SetCamera(Camera cam)
    {
        targetCamera = cam;
    }

    public void SetDropTargetCollider(Collider collider)
    {
        dropTargetCollider = collider;
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        // A second press while one is held is ignored, so the saved start position stays the same.
        if (isPointerDown == false)
        {
            isPointerDown = true;
            originalPosition = ingredientParent.position;
            // The depth is 80% of the start distance, so an ingredient 10 units from the camera is
            // dragged at 8 units, nearer the viewer.
            distanceToCamera = (originalPosition - targetCamera.transform.position).magnitude * 0.8f;
            DraveTia.AudioManager.Play("audio/voice/$/" + voiceKey, DraveTia.AudioPlayMode.Normal, false, -1f);
        }
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        if (isPointerDown)
        {
            Ray ray = targetCamera.ScreenPointToRay(new Vector3(eventData.position.x, eventData.position.y, targetCamera.farClipPlane));
            RaycastHit sceneRay;
            if (dropTargetCollider.Raycast(ray, out sceneRay, targetCamera.farClipPlane))
            {
                StirStageSubMainController.instance.DropIngredientToContainer(ingredientParent);
            }
            else
            {
                ingredientParent.position = originalPosition;
            }
        }
        // Cleared even when no press was active, so a stray release leaves the flag false.
        this.isPointerDown = false;
    }

    public override void OnDrag(PointerEventData eventData)
    {
        if (isPointerDown)
        {
            ingredientParent.position = targetCamera.ScreenToWorldPoint(new Vector3(eventData.position.x, eventData.position.y, distanceToCamera));
        }
    }
}
