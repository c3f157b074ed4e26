/*
 * Sets the static isSlider flag when the slider receives an up-right drag.
 */
using UnityEngine;

public class SliderController : MonoBehaviour
{
    private int count;
    public static bool isSlider;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnCutLineSliderInputReceived(SlideInputReceiver inputReceiver)
    {
        Debug.Log("inputReceiver.lastDragDistance.x=" + inputReceiver.lastDragDistance.x);
        Debug.Log("inputReceiver.lastDragDistance.y=" + inputReceiver.lastDragDistance.y);
        // Both drag components must be positive, and once set the flag is never cleared in this
        // class.
        if (inputReceiver.lastDragDistance.x > 0 && inputReceiver.lastDragDistance.y > 0 && !isSlider)
        {
            isSlider = true;
        }
    }
}
