/*
 * When the DragCondimentBase on this object raises OnPour, calls PutMilk on the
 * MeltingBowlLiquidModifier under the food parent. The liquid then turns white and rises 0.01
 * units over one second, after a half-second delay.
 */
using UnityEngine;

public class MeltingBowlChangeColorStep : MonoBehaviour
{
    void Start()
    {
        var dropPoint = GetComponent<DragCondimentBase>();
        dropPoint.OnPour += Dcb_OnPour;
    }

    private void Dcb_OnPour(object sender, System.EventArgs e)
    {
        var dragIndex = FindObjectOfType<StirFryDragFoodIndex>();
        var liquid = dragIndex.foodParent.GetComponentInChildren<MeltingBowlLiquidModifier>();

        liquid.PutMilk(0.01f, 1f, 0.5f);
    }
}
