/*
 * After the base water step starts, collects the direct children of the drag-index object whose
 * names start with "douban" and hands them to hides before running its Execute.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MaPoDouFuWater : StirFryWaterChanger
{
    public StirFryHideObjects hides;

    public override void StartSteps(System.Action OnComplete)
    {
        base.StartSteps(OnComplete);
        var dragIndex = FindObjectOfType<StirFryDragFoodIndex>();
        var objsToHide = new List<GameObject>();
        for ( int i = 0; i < dragIndex.transform.childCount; i++ )
        {
            var child = dragIndex.transform.GetChild(i);

            if (child.name.StartsWith("douban"))
            {
                objsToHide.Add(child.gameObject);
            }
        }

        hides.objsToHide = objsToHide.ToArray();
        hides.Execute();
    }
}
