/*
 * Copies the drag state of the CondimentV2Base on the same object into isDragging. After each drag
 * start or end, it asks the barbecue sub controller to check again whether the ingredient may
 * rotate freely.
 */
using UnityEngine;

public class BarbecueStageCondimentController : MonoBehaviour
{  
    public bool isDragging = false;

    private CondimentV2Base condimentV2Base;

    void Awake()
    {
        condimentV2Base = GetComponent<CondimentV2Base>();
    }

    // Use this for initialization
    void Start()
    {
        // Subscribing happens in Start, after Awake has cached the component.
        condimentV2Base.OnDragStart += CondimentV2Base_OnDragStart;
        condimentV2Base.OnDragEnd += CondimentV2Base_OnDragEnd;
    }
    #region CondimentV2Base events
    private void CondimentV2Base_OnDragEnd(object sender, System.EventArgs e)
    {
        isDragging = false;
        BarbecueStageSubController.instance.CheckCanIngredientFreeRotate();
    }

    private void CondimentV2Base_OnDragStart(object sender, System.EventArgs e)
    {
        isDragging = true;
        BarbecueStageSubController.instance.CheckCanIngredientFreeRotate();
    }
    #endregion
}
