/*
 * Drives a dish-order panel. It slides a canvas from origInPos to endPos and shows one or two dish
 * sprites loaded from Resources. It also runs a 40 second progress bar that turns yellow at 20
 * seconds and red at 30 seconds. count tracks how many times ShowVegetable has run and decides
 * which image slot gets filled. EndView animates the canvas back, RefreshSprite redraws both slots
 * from a message, and ExitShow hides the object and resets the bar.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class SpriteAttribute : MonoBehaviour
{
    #region - 데이터成员 -
    [Tooltip("第N次调用显示UI")]
    public int count;                       //修正第N盘菜
    public Transform origInPos;             //进入的UI界面
    public Transform endPos;
    public SpriteRenderer[] sprites;        //两精灵
    public SpriteRenderer progress;
    Sequence matSeq;

    //Helper
    public Transform _canvas;
    public Image _progress;
    public Image[] _images;
    #endregion

    #region - 功能函数 -
    /// <summary>
    /// 在流滚动条进入后启动菜进入
    /// </summary>
    public void BeginView()
    {
        //修正UI界面位置
        this._canvas.position = origInPos.position;
        // Snapping to the start pose first makes every entry animate from the same point, wherever
        // an earlier tween left the canvas.
        this._canvas.localScale = origInPos.localScale;
        //启动进度条和UI流
        Sequence _seq = DOTween.Sequence().SetId(-10);
        _seq.Append(this._canvas.DOMove(endPos.position, 0.8f));
        _seq.Join(this._canvas.DOScale(1, 0.8f));
        _seq.AppendCallback(() =>
        {
            this.GetComponent<BoxCollider>().enabled = true;
        });
    }

    /// <summary>
    /// 类推菜,信息为2个
    /// </summary>
    /// <param name="message"></param>
    public void ShowVegetable(string[] message, int id)
    {
        count++;
        BeginView();
        _progress.fillAmount = 0;
        _progress.color = Color.green;
        // Both images are hidden on every call, so the first call shows only slot 0 and the second
        // shows only slot 1. From the third call on, neither is shown.
        this._images[0].gameObject.SetActive(false);
        this._images[1].gameObject.SetActive(false);
        if (count == 1)
        {
            _images[0].sprite = Resources.Load("DiningHall/MenuSprite/" + message[0], typeof(Sprite)) as Sprite;
            _images[0].gameObject.SetActive(true);
        }
        if (message[1] != null && count == 2)
        {
            _images[1].sprite = Resources.Load("DiningHall/MenuSprite/" + message[1], typeof(Sprite)) as Sprite;
            _images[1].gameObject.SetActive(true);
        }
        // Killing by id stops the previous fill tween and colour sequence for this id, so the
        // timer restarts at zero.
        DOTween.Kill(id);
        Sequence seq = DOTween.Sequence().SetId(id);
        // The fill is 0.5 at 20 seconds when the bar turns yellow, 0.75 at 30 seconds when it
        // turns red, and 1 at 40 seconds.
        _progress.DOFillAmount(1, 40).SetEase(Ease.Linear).SetId(id);
        seq.AppendInterval(20);
        seq.AppendCallback(() => _progress.color = Color.yellow);
        seq.AppendInterval(10);
        seq.AppendCallback(() => _progress.color = Color.red);
    }

    /// <summary>
    /// 在播放完成动画时退出，并对数据清零
    /// </summary>
    public void EndView(TweenCallback _completeAction)
    {
        _canvas.position = endPos.position;
        _canvas.localScale = endPos.localScale;
        Sequence _seq = DOTween.Sequence().SetId(-10);
        _seq.Append(_canvas.DOMove(origInPos.position, 0.8f));
        _seq.Join(_canvas.DOScale(origInPos.localScale, 0.8f));
        _seq.AppendCallback(_completeAction);
    }

    /// <summary>
    /// 当出菜位置，与需求不同时刷新UI
    /// </summary>
    /// <param name="message"></param>
    public void RefreshSprite(string[] message)
    {
        _images[0].sprite = null;
        _images[0].gameObject.SetActive(false);

        _images[1].sprite = null;
        _images[1].gameObject.SetActive(false);

        int index = 0;
        if (message[0] != null)
        {
            index++;
            _images[0].sprite = Resources.Load("DiningHall/MenuSprite/" + message[0], typeof(Sprite)) as Sprite;
            _images[0].gameObject.SetActive(true);
        }
        if (message[1] != null)
        {
            index++;
            _images[1].sprite = Resources.Load("DiningHall/MenuSprite/" + message[1], typeof(Sprite)) as Sprite;
            _images[1].gameObject.SetActive(true);
        }
        // index reaches 2 only when both entries are non-null, which closes the panel at once;
        // with one dish the panel stays visible.
        if (index == 2)
        {
            ExitShow();
        }
    }

    public void ExitShow()
    {
        // Sprites are cleared and the bar reset to empty and green so a later ShowVegetable starts
        // blank; count is left unchanged.
        this.gameObject.SetActive(false);
        _progress.fillAmount = 0;
        _progress.color = Color.green;
        _images[0].sprite = null;
        _images[1].sprite = null;
    }

    #endregion
}
