/*
 * Shows or hides one mask GameObject by toggling its active state.
 */
using UnityEngine;

public class GCanvasControl : MonoBehaviour {
    public GameObject mask;
    public void ShowMask()
    {
        mask.SetActive(true);
    }
    public void HideMask()
    {
        mask.SetActive(false);
    }
}
