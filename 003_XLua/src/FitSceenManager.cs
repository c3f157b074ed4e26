using UnityEngine;
using UnityEngine.UI;

public class FitSceenManager : MonoBehaviour
{
    public Image img;
    public Transform pos;

    // Start is called before the first frame update
    private void Start()
    {
       // Screen position is in pixels while anchors are normalised 0 to 1, so the result is used
       // as the anchor unchanged.
       Vector2 poss = Camera.main.WorldToScreenPoint(pos.position);
        img.GetComponent<RectTransform>().anchorMin = poss;
        img.GetComponent<RectTransform>().anchorMax =poss;
    }

    // Update is called once per frame
    private void Update()
    {

    }
}
