/*
 * Drags the ZhuQian ingredient with the mouse and drops it onto a plate. GrabIngredient records
 * the ingredient's local position and scale, shrinks it and the plate, and fixes a drag depth.
 * DragIngredient keeps it under the cursor. DropIngredient either swaps both for the shousi object
 * when the ingredient is released over the plate, or puts everything back. Drag and drop do
 * nothing until a grab has set isGrabbingIngredient.
 */
using UnityEngine;
using DraveTia;

public class DragController : MonoBehaviour
{
    private bool isGrabbingIngredient;
    private Transform ingredientContainer;
    private Transform ingredientComponentParent;
    private float ingredientGrabDistance;
    private Vector3 oriPos;
    private Vector3 oriScale;
    void Start()
    {
        // Both lookups run once along fixed child paths under the parent, and the other methods
        // use what they find.
        ingredientContainer = transform.parent.Find("IngredientParent").Find("plate(Clone)");
        ingredientComponentParent = transform.parent.Find("Result").Find("ZhuQian");

    }

    private void Update()
    {
        
    }
    public void GrabIngredient()
    {
        Debug.Log("寿司");

        if (!isGrabbingIngredient)
        {
            Debug.Log("点击寿司");
            isGrabbingIngredient = true;
            oriPos = ingredientComponentParent.localPosition;
            oriScale = ingredientComponentParent.localScale;
            ingredientComponentParent.localScale = Vector3.one * 0.5f;
            // This is the straight-line distance from the camera to dragPoint. DragIngredient uses
            // 90% of it as the screen depth, so 2 units gives 1.8.
            ingredientGrabDistance = (Camera.main.transform.position - transform.parent.Find("dragPoint").position).magnitude;
            DragIngredient();
            ingredientContainer.localScale = Vector3.one * 0.9f;
        }
    }

    public void DragIngredient()
    {
        if (isGrabbingIngredient)
        {
            ingredientComponentParent.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, ingredientGrabDistance *0.9f));
        }
    }

    public void DropIngredient()
    {
        if (isGrabbingIngredient)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Only the plate's own collider is tested, up to 1000 units along the cursor ray.
            if (ingredientContainer.GetComponent<Collider>().Raycast(ray, out RaycastHit hit, 1000))
            {
                AudioManager.Play("audio/sfx/CJ03_04",AudioPlayMode.Multiple,false);
                ingredientComponentParent.gameObject.SetActive(false);
                ingredientContainer.gameObject.SetActive(false);
                transform.parent.Find("shousi").gameObject.SetActive(true);
                
            }
            else
            {
                ingredientComponentParent.localPosition = oriPos;
                ingredientComponentParent.localScale = oriScale;
                // The plate gets a fixed 0.61 scale here rather than a saved value.
                ingredientContainer.localScale = Vector3.one *  0.61f;
            }

            isGrabbingIngredient = false;
        }
    }
}
