/*
 * Lets the player drag an ingredient onto a target with pointer events, using the sushi-roll
 * camera singleton. Reset must run first to fill in the colliders and the drop point.
 * OnPointerDown starts a drag only if the ray hits this object's collider, and OnDrag keeps
 * IngredientParent under the pointer. OnPointerUp either settles it at the drop point or returns
 * it to where it started.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SuShiRollStageIngredientController : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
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
    /// This also enables the target collider and clears both flags, so the component can be reused
    /// for a new target.
    /// </summary>
    public void Reset(Collider target, Transform dropPoint)
    {
        selfCollider = GetComponent<Collider>();
        selfIngredientParent = transform.Find("IngredientParent");
        targetCollider = target;
        targetCollider.enabled = true;
        droppingPosition = dropPoint;
        isDragging = false;
        isDraggingSuccessful = false;
    }


    public void OnDrag(PointerEventData eventData)
    {
        if (isDragging)
        {
            selfIngredientParent.position = SuShiRollCameraController.instance.mCamera.ScreenToWorldPoint(new Vector3(eventData.position.x, eventData.position.y, distanceToMainCamera));
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!isDragging)
        {
            Debug.Log("SuShiRollCameraController.instance.mCamera="+ SuShiRollCameraController.instance.mCamera);
            // Every raycast here uses the far clip plane as its length, so hits beyond it are
            // ignored.
            Ray ray = SuShiRollCameraController.instance.mCamera.ScreenPointToRay(new Vector3(eventData.position.x, eventData.position.y, SuShiRollCameraController.instance.mCamera.farClipPlane));
            if (selfCollider.Raycast(ray, out RaycastHit hit, SuShiRollCameraController.instance.mCamera.farClipPlane))
            {
                DraveTia.AudioManager.Play("audio/voice/$/" + ingredientVoiceKey, DraveTia.AudioPlayMode.Normal, false);
                DraveTia.AudioManager.Play("audio/sfx/CJ22_01_01", DraveTia.AudioPlayMode.Multiple, false);

                isDragging = true;
                originalPosition = selfIngredientParent.position;
                // The depth is 80% of the straight distance, so an ingredient 2.5 units away is
                // dragged at 2.0, nearer the camera.
                distanceToMainCamera = (originalPosition - SuShiRollCameraController.instance.transform.position).magnitude * 0.8f;

                // Child Rigidbodies become kinematic so physics does not fight the manual
                // positioning.
                for(int i = 0; i < selfIngredientParent.childCount; i++)
                {
                    if (selfIngredientParent.GetChild(i).GetComponent<Rigidbody>() != null)
                    {
                        selfIngredientParent.GetChild(i).GetComponent<Rigidbody>().isKinematic = true;
                    }
                }

                // Calling OnDrag at once snaps the ingredient to the pointer without waiting for
                // the first drag event.
                OnDrag(eventData);
            }
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (isDragging)
        {
            Ray ray = SuShiRollCameraController.instance.mCamera.ScreenPointToRay(new Vector3(eventData.position.x, eventData.position.y, SuShiRollCameraController.instance.mCamera.farClipPlane));
            if (targetCollider.Raycast(ray, out RaycastHit hit, SuShiRollCameraController.instance.mCamera.farClipPlane))
            {
                isDragging = false;
                // Disabling its own collider stops further pointer-down hits after a successful
                // drop.
                selfCollider.enabled = false;

                // The parent is moved to the drop point and the set trigger fired only when the
                // first child has an Animator; otherwise it stays where it was released.
                if (selfIngredientParent.GetChild(0).GetComponent<Animator>() != null)
                {
                    selfIngredientParent.parent = droppingPosition.parent;
                    selfIngredientParent.position = droppingPosition.position;
                    selfIngredientParent.GetChild(0).GetComponent<Animator>().SetTrigger("set");
                    isDraggingSuccessful = true;
                }
                else
                {
                    isDraggingSuccessful = true;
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
