/*
 * Lets the player pick up an object with the pointer, carry it in front of the camera, and release
 * it onto a target collider. Start must run first to find both transforms. GrabIngredient stores
 * the carried object's local position and scale, DragIngredient moves it, and DropIngredient
 * either hides it and shows the "sanmingzhi" child on a hit, or puts it back on a miss. After a
 * successful drop, isDrop stays set and all three methods do nothing.
 */
using DG.Tweening;
using DraveTia;
using UnityEngine;

public class DragSanMingZhi : MonoBehaviour
{
    private bool isGrabbingIngredient;

    private Transform ingredientContainer;

    private Transform ingredientComponentParent;

    private float ingredientGrabDistance;

    private Vector3 oriPos;

    private Vector3 oriScale;

    private bool isDrop;

    private void Start()
    {
        // Found by name two levels up; if no child has this name the field stays null.
        ingredientContainer = transform.parent.parent.Find("tusipian2(Clone)");
        // The second child of the great-grandparent, so sibling order decides which object gets
        // carried.
        ingredientComponentParent = transform.parent.parent.parent.GetChild(1);
    }

    private void Update()
    {
    }
    
    public void GrabIngredient()
    {
        if (!isGrabbingIngredient && !isDrop)
        {
            isGrabbingIngredient = true;
            oriPos = ingredientComponentParent.localPosition;
            oriScale = ingredientComponentParent.localScale;
            ingredientComponentParent.localScale = Vector3.one * 0.5f;
            // Used later as the z value passed to ScreenToWorldPoint.
            ingredientGrabDistance = (Camera.main.transform.position - ingredientComponentParent.position).magnitude;
            Debug.Log(Camera.main.transform.name);
            Debug.Log(string.Empty + ingredientComponentParent.name + "," + FFU.ToPreciseString(ingredientComponentParent.position));
            transform.parent.parent.Find("tusipian2(Clone)").GetComponent<LDFWTweenRotation>().Play();
            AudioManager.Play("audio/sfx/CJ03_03", AudioPlayMode.Multiple, true, -1f);
            // Moves the object under the pointer as soon as it is grabbed.
            DragIngredient();
            ingredientContainer.localScale = Vector3.one * 0.9f;
        }
    }

    public void DragIngredient()
    {
        if (isGrabbingIngredient && !isDrop)
        {
            // With a grab distance of 5, the object lands 5 units out along the pointer's screen
            // position.
            ingredientComponentParent.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, ingredientGrabDistance));
        }
    }

    public void DropIngredient()
    {
        if (isGrabbingIngredient && !isDrop)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Tests only this collider, up to 1000 units away.
            if (ingredientContainer.GetComponent<Collider>().Raycast(ray, out RaycastHit _, 1000f))
            {
                // Nothing in this class clears this flag again.
                isDrop = true;
                AudioManager.Play("audio/sfx/CJ03_04", AudioPlayMode.Multiple, false, -1f);
                ingredientComponentParent.gameObject.SetActive(false);
                ingredientContainer.localScale = Vector3.zero;
                transform.parent.Find("sanmingzhi").gameObject.SetActive(value: true);
            }
            else
            {
                // Clearing the flag lets a later grab start over.
                isGrabbingIngredient = false;
                ingredientComponentParent.localPosition = oriPos;
                ingredientComponentParent.localScale = oriScale;
                ingredientContainer.localScale = Vector3.one * 0.715f;
            }

            // Runs after both a hit and a miss.
            ingredientContainer.GetComponent<LDFWTweenRotation>().PauseTweener();
            AudioManager.Stop("audio/sfx/CJ03_03", true);
        }
    }
}
