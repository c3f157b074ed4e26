using UnityEngine;
using UnityEngine.UI;

public class FitSceenManager : MonoBehaviour
{
    public Image img;
    public Transform pos;

    // Start is called before the first frame update
    private void Start()
    {
       Vector2 poss = Camera.main.WorldToScreenPoint(pos.position);
        poss = new Vector2(poss.x / Screen.width, poss.y / Screen.height);
        img.GetComponent<RectTransform>().anchorMin = poss;
        img.GetComponent<RectTransform>().anchorMax =poss;
    }

    // Update is called once per frame
    private void Update()
    {

    }
}
