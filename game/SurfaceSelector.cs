/*
 * Passes surfaceIndex to the bowl when it implements IMultiFluidBowl; any other bowl is ignored.
 */
using UnityEngine;

public class SurfaceSelector : MonoBehaviour, IBowlFiller
{
    public int surfaceIndex;

    public void SetBowl(IBowl bowl)
    {
        var multiFluidBowl = bowl as IMultiFluidBowl;

        if (multiFluidBowl == null)
            return;

        multiFluidBowl.SelectSurface(surfaceIndex);
    }
}
