/*
 * Spreads the rice by driving blend shape 0 of the mifan mesh while the slider is dragged
 * horizontally.
 */
using UnityEngine;

public class MiFanInputController : MonoBehaviour
{

    
    private float time;
   
   
    
    public void OnMiFanSliderInputReceived(SlideInputReceiver inputReceiver)
    {
        if (inputReceiver.lastDragDistance .x != 0)
        {
            // Time builds only during drag calls, and the weight is time×50, so one second of
            // dragging gives 50 and writes stop once the weight reaches 100.
            time += Time.deltaTime;
            Transform transform =
                inputReceiver  .transform.parent.parent.Find("Result")
                    .Find("ZhuQian");

            float value = transform.Find("mifan").GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(0);
            if (value < 100)
            {
                transform.Find("mifan").GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(0, time * 50);
            }
        }
    }
}
