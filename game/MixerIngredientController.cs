/*
 * Lets the player drag an ingredient group off its own collider and drop it on a target collider.
 * Reset wires the target, the drop point and the child "IngredientParent". isDragging links the
 * three pointer handlers: a press starts a drag, each drag event moves the group under the
 * pointer, and release either drops the group or sends it back. isDraggingSuccessful stays true
 * after a good drop.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class MixerIngredientController : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    public Collider selfCollider;
    public Transform selfIngredientParent;
    public Collider targetCollider;
    public Transform targetIngredientParent;
    public Transform droppingPosition;
    public bool isDragging;
    public bool isDraggingSuccessful;

    private Vector3 originalPosition;
    private float distanceToMainCamera;
    public string ingredientVoiceKey = string.Empty;

    /// <summary>
    /// Must run before any pointer event, since every handler uses the fields set here; it also
    /// clears both drag flags.
    /// </summary>
    public void Reset(Collider target, Transform targetIngredientP, Transform dropPoint)
    {
        selfCollider = GetComponent<Collider>();

        selfIngredientParent = transform.Find("IngredientParent");
        targetCollider = target;
        targetIngredientParent = targetIngredientP;
        droppingPosition = dropPoint;
        isDragging = false;
        isDraggingSuccessful = false;
    }

    public void OnDrag(PointerEventData eventData)
    {
        // ScreenToWorldPoint reads z as depth from the camera, so the group follows the pointer on
        // a plane at the depth fixed in OnPointerDown.
        if (isDragging)
            selfIngredientParent.position = MixerCameraController.instance.mCamera.ScreenToWorldPoint(new Vector3(eventData.position.x, eventData.position.y, distanceToMainCamera));
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!isDragging)
        {
            Ray ray = MixerCameraController.instance.mCamera.ScreenPointToRay(new Vector3(eventData.position.x, eventData.position.y, MixerCameraController.instance.mCamera.farClipPlane));
            // Collider.Raycast tests only this collider, so other objects in front do not block
            // the press.
            if (selfCollider.Raycast(ray, out RaycastHit hit, MixerCameraController.instance.mCamera.farClipPlane))
            {
                DraveTia.AudioManager.Play("audio/voice/$/" + ingredientVoiceKey, DraveTia.AudioPlayMode.Normal, false, -1f);
                isDragging = true;
                originalPosition = selfIngredientParent.position;
                // Drag depth is 70% of the distance from the camera controller's transform to the
                // group: a group 5 units away is dragged at depth 3.5.
                distanceToMainCamera = (originalPosition - MixerCameraController.instance.transform.position).magnitude * 0.7f;
                for (int i = 0; i < selfIngredientParent.childCount; i++)
                {
                    // Kinematic children stop reacting to physics, so they move with the parent
                    // while it is dragged.
                    if (selfIngredientParent.GetChild(i).GetComponent<Rigidbody>() != null)
                    {
                        selfIngredientParent.GetChild(i).GetComponent<Rigidbody>().isKinematic = true;
                    }
                }
                // Moves the group to the pointer at once instead of waiting for the first drag
                // event.
                OnDrag(eventData);
            }
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (isDragging)
        {
            Ray ray = MixerCameraController.instance.mCamera.ScreenPointToRay(new Vector3(eventData.position.x, eventData.position.y, MixerCameraController.instance.mCamera.farClipPlane));
            if (targetCollider.Raycast(ray, out RaycastHit hit, MixerCameraController.instance.mCamera.farClipPlane))
            {
                isDragging = false;
                isDraggingSuccessful = true;
                selfIngredientParent.position = droppingPosition.position;
                // Both colliders are turned off so the ingredient can't be pressed again and the
                // target takes no more drops.
                selfCollider.enabled = false;
                Transform trans = null;
                targetCollider.enabled = false;
                // Runs backwards because clearing a child's parent removes it from the child list;
                // a forward loop would skip the child after it.
                for (int i = selfIngredientParent.childCount - 1; i >= 0; i--)
                {
                    trans = selfIngredientParent.GetChild(i);
                    if (trans.GetComponent<Rigidbody>() != null)
                    {
                        trans.GetComponent<Rigidbody>().isKinematic = false;
                    }
                    else
                    {
                        trans.position = new Vector3(100, 100, 100);
                        trans.parent = null;
                    }

                }
            }
            else
            {
                selfIngredientParent.position = originalPosition;
            }
            isDragging = false;
        }
    }
}
