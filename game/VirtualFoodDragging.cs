/*
 * A drop variant that does not move the dragged item: on reaching the bowl it hides itself, may
 * enable a matching object already inside the bowl, and raises OnComplete immediately.
 */
using DraveTia;
using DG.Tweening;
using UnityEngine;

public class VirtualFoodDragging : SingleFoodDragging
{
    protected override void OnDragging()
    {
        if (FFU.DoRaycastFromMouseAll((this.bowl as MonoBehaviour).gameObject, float.PositiveInfinity, Physics.DefaultRaycastLayers))
        {
          
            isDragging = false;
            Draggable = false;
            DraveTia.AudioManager.Play("audio/sfx/CJ04_04_01", DraveTia.AudioPlayMode.Multiple, false);
            // The item hides itself before the name check, and the name is still read afterward.
            this.transform.gameObject.SetActive(false);
            // yumipian enables the bowl's yumi child and renames it yumi01; heiganlan enables
            // heiganlans and renames it heiganlan. After the rename, a later Find for the old name
            // no longer returns it. Any other name only hides the item.
            if (this.transform.name == "yumipian")
            {
                (this.bowl as MonoBehaviour).transform.Find("yumi").gameObject.SetActive(true);
                (this.bowl as MonoBehaviour).transform.Find("yumi").name = "yumi01";
            }else if (this.transform.name == "heiganlan")
            {
                (this.bowl as MonoBehaviour).transform.Find("heiganlans").gameObject.SetActive(true);
                (this.bowl as MonoBehaviour).transform.Find("heiganlans").name = "heiganlan";
            }
            
            // Completes with no tween, so the listener runs in the same frame as the drop.
            CompleteEvent();
        }
    }
}
