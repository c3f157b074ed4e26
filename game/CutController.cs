/*
 * Handles a cutting gesture. Each down-left slide plays a sound, hides this UI object and slides
 * it right, and tweens the matching numbered piece under ZhuQian sideways. The object reappears
 * after each tween until the third cut. Then the static cutFinished flag is raised and two pieces
 * are detached from the hierarchy.
 */
using DG.Tweening;
using DraveTia;
using UnityEngine;

public class CutController : MonoBehaviour
{
    private int count;
    /// <summary>
    /// Static, so all instances share it; it is raised when the third cut's tween completes.
    /// </summary>
    public static bool cutFinished = false;
    // Use this for initialization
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
        Debug.Log("inputReceiver.lastDragDistance.y="+inputReceiver.lastDragDistance.y);
        // A slide counts as a cut only when both drag components are negative.
        if (inputReceiver.lastDragDistance.x<0 && inputReceiver.lastDragDistance.y < 0)
        {
            AudioManager.Play( "audio/sfx/CJ03_02",AudioPlayMode.Multiple,false);
            Debug.Log("向下滑动");
            count++;
            gameObject.SetActive(false);
            if (count < 4)
            {
                RectTransform rectTransform = gameObject.GetComponent<RectTransform>();
                var posX = gameObject.GetComponent<RectTransform>().anchoredPosition.x;
                rectTransform.DOAnchorPosX(posX + 0.08f, 0.5f);
                Debug.Log("count="+count);
                string s = "DJ_shousi_0" + count;
                Debug.Log("s="+s);
                // Each later piece moves less: count 1 moves 0.03, count 2 moves 0.02 and count 3
                // moves 0.01.
                var x = (count-1)*0.01f;
                Transform t = transform.parent.Find("ZhuQian").Find("Point001").Find("help_DJ_shousi_00")
                    .Find("DJ_shousi_00")
                    .Find(s);
                t.DOLocalMoveX(t.localPosition.x+0.03f-x, 0.5f).OnComplete(() =>
                {
                    // This reads count when the tween ends, not when it started.
                    if (count < 3)
                    {
                        gameObject.SetActive(true);
                
                    }
                    else
                    {
                        cutFinished = true;
                        // Setting parent to null moves these pieces to the scene root, so they
                        // stop following this hierarchy.
                        transform.parent.Find("ZhuQian").Find("Point001").Find("help_DJ_shousilian_00").parent = null;
                        transform.parent.Find("ZhuQian").Find("shousilian").parent = null;
                    }
                });
            }
        }
     

    }
}
