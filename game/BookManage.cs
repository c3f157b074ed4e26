/*
 * Drives the arrows, close button and mask of a paged book view. Awake caches the close button's
 * Animator, which PlayAnimator needs, so that call must come after Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;


public class BookManage : MonoBehaviour
{
    public GameObject _leftButton;
    public GameObject _rightButton;
    public GameObject _closeButton;
    public GameObject _mask;
    private Animator _closeBtn;
    // Use this for initialization
    public void Awake()
    {
        _closeBtn = _closeButton.GetComponent<Animator>();
    }
    public void CloseAllButton()
    {
        // Unlike SetButtonVisibility, this deactivates the arrow GameObjects themselves.
        _leftButton.SetActive(false);
        _rightButton.SetActive(false);
    }

    public void ShoMask(bool isShow)
    {
        _mask.SetActive(isShow);
    }

    public void PlayAnimator(BTN _btn)
    {
        // Only BTN.close plays anything.
        switch (_btn)
        {
            case BTN.close:
                _closeBtn.Play("Pressed");
                break;
            default:
                break;
        }
    }
    //Left 0  Right count-1时 隐藏对应的按钮
    public void SetButtonVisibility(int pageIndex, int pageCount)
    {
       
        // Only the Image is toggled, so the arrow objects stay active. With pageCount 5, index 0
        // hides left and index 4 hides right; with pageCount 1, both hide.
        if (pageIndex == 0)
        {
            _leftButton.GetComponent<Image>().enabled = false;
        }
        else
        {
            _leftButton.GetComponent<Image>().enabled = true;
        }

        if (pageIndex == pageCount - 1)
        {
            _rightButton.GetComponent<Image>().enabled = false;
        }
        else
        {
            _rightButton.GetComponent<Image>().enabled = true;
        }
        Debug.Log(pageIndex + ", " + pageCount);
    }
}
