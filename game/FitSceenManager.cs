using UnityEngine;
using UnityEngine.UI;

public class FitSceenManager : MonoBehaviour
{
    public Image img;
    public Transform pos;

    // Start is called before the first frame update
    private void Start()
    {
       // Viewport position is normalised 0 to 1 like anchors, so the result is used
       // as the anchor unchanged.
       Vector2 poss = Camera.main.WorldToViewportPoint(pos.position);
        img.GetComponent<RectTransform>().anchorMin = poss;
        img.GetComponent<RectTransform>().anchorMax =poss;
    }

    // Update is called once per frame
    private void Update()
    {

    }
}
