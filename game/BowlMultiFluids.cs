/*
 * A bowl with several fluid surfaces, one of which at a time is the content surface. Switching
 * surfaces carries the current fill height over to the newly selected one.
 */
using UnityEngine;


public class BowlMultiFluids : Bowl, IMultiFluidBowl
{
    //Oil,Water,unitySauce,pureSauce,KetchupWater,SweetFish
    [SerializeField]
    public GameObject[] surfaces;

    Vector3 currentLevel;

    protected override void Start()
    {
        foreach (var surface in surfaces)
        {
            // At start, every surface sits at the lowest level's position and scale.
            surface.transform.position = lowestLevel.position;
            surface.transform.localScale = lowestLevel.localScale;
        }
    }

    public void SelectSurface(int index)
    {
        if (index >= surfaces.Length || index < 0)
        {
            return;
        }
        var lastSurface = this.contentSurface;
        contentSurface = surfaces[index];
        if (lastSurface != null)
        {
            // The new surface sits 0.0005 units below the old one, so the fill level carries over.
            // If there was no previous surface, it keeps its own pose.
            contentSurface.transform.position = lastSurface.transform.position - Vector3.up * 0.0005f;
        }
    }
}
