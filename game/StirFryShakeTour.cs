using UnityEngine;
using DG.Tweening;
using System;
using DraveTia;

/// <summary>
/// Stir Fry Shake Tour, this game need player to hold and moveup or down controller then shake it to spin the wok
/// </summary>
public class StirFryShakeTour : MonoBehaviour,IstirFryInterface
{
    /// <summary>
    /// The arrow.
    /// </summary>
    public GameObject arrow;
    /// <summary>
    /// The phone.
    /// </summary>
    public GameObject phone;
    /// <summary>
    /// Target 's Y Position of Arrow .
    /// </summary>
    public float tarArrowY = 0;
    /// <summary>
    /// Target 's Y Position of Phone .
    /// </summary>
    public float tarPhoneY = 0;
    /// <summary>
    /// The origin Y transform of the arrow.
    /// </summary>
    private float originArrowY = 0;
    /// <summary>
    /// The origin Y transform of the phone.
    /// </summary>
    private float originPhoneY = 0;

    /// <summary>
    /// The on complete (shake over callback).
    /// </summary>
    private Action onComplete = null;

    /// <summary>
    /// Pending timeout; killed when the wok flip arrives or the object is destroyed, so the timeout
    /// cannot finish the step afterwards.
    /// </summary>
    private Tween delayCallTween;

    /// <summary>
    /// The wok flip listener, kept so the same delegate can be removed.
    /// </summary>
    private Action panRollHandler;

    /// <summary>
    /// Start method is called when the scene starts
    /// </summary>
    private void Start()
    {
        // Starting Y positions are recorded once, so that every hint cycle resets the arrow and
        // phone to them.
        RectTransform arrowTr = arrow.GetComponent<RectTransform>();
        RectTransform phoneTr = phone.GetComponent<RectTransform>();
        Vector2 arrowPos = arrowTr.anchoredPosition;
        Vector2 phonePos = phoneTr.anchoredPosition;
        originArrowY = arrowPos.y;
        originPhoneY = phonePos.y;
        // MoveArrow re-runs itself when each 1 second arrow tween ends, so the hint loops for the
        // life of this object.
        MoveArrow();
    }
    /// <summary>
    /// Move the arrow up and down in a loop
    /// </summary>
    private void MoveArrow()
    {
        //The position of the arrow after the move
        Vector2 tarArrowPos;
        
        {
            // Each cycle shows the phone at tarPhoneY for 0.8s, then at originPhoneY for about the
            // last 0.2s of the 1s cycle.
            RectTransform prt = phone.GetComponent<RectTransform>();
            //Move the phone's Y to the top
            prt.anchoredPosition = new Vector2(prt.anchoredPosition.x, tarPhoneY);
            //Wait for 0.8s
            DOVirtual.DelayedCall(0.8f, () =>
            {
                //Callback when the waiting is complete, Move the phone's Y to the bottom
                prt.anchoredPosition = new Vector2(prt.anchoredPosition.x, originPhoneY);
            });
        }
        //The RectTransform component of the Arrow
        RectTransform tr = arrow.GetComponent<RectTransform>();
        //Set target position
        tarArrowPos = new Vector2(tr.anchoredPosition.x, tarArrowY);
        //Move in a loop
        tr.anchoredPosition = new Vector2(tr.anchoredPosition.x, originArrowY);
        //Move Started, the Y of arrow go up to the max Y
        Tween tween = tr.DOAnchorPos(tarArrowPos, 1, false).OnComplete(MoveArrow).SetEase(Ease.InOutSine);
    }
    /// <summary>
    /// Update method is called once per frame.
    /// </summary>
    private void Update()
    {
    }

    /// <summary>
    /// Start the shake Steps.
    /// </summary>
    /// <param name="OnComplete">On complete.</param>
	public void StartSteps(Action OnComplete)
	{
        // Kept in a field so the flip handler, the timeout and OnDestroy all use the same
        // callback.
        onComplete = OnComplete;//全局

        // For channel A029 the step completes at once, with no voice, analytics, flip wait or
        // timeout.
        var channel = Talmenix.Uno.BasicEntryInternalExt.Channel( Talmenix.Uno.BasicEntry.Ins);
        // A029 渠道 手动切锅过程中不播放
        if (channel.ToString() == "A029")
        {
            onComplete?.Invoke();
            return;
        }
     
        KAnalysis.CollectByIdWithAge("qmct043");
        //播放震动音频
        AudioManager.Play("audio/voice/$/00008", AudioPlayMode.Restart);

        // Fallback timeout in seconds, used when the voice clip cannot be loaded.
        float useTIme = 10;//音频时间

        AudioClip audioClip = AudioManager.GetAudioClip("audio/voice/$/00008");
        if (audioClip != null)//超时时长 如果为空则正常
        {
            // Timeout is the clip length plus 8s; for example, a 4.5s clip gives 12.5s.
            useTIme = audioClip.length + 8; //超时时长 用音频时间 加一段时间
        }
        
        //收到翻锅成功消息 算完成
        panRollHandler = () =>
        {
            GNotify.GAME.Unwatch("stf_pan_roll", panRollHandler);
            // A wok flip completes the step, and the timeout is then killed.
            onComplete();
            delayCallTween?.Kill();

            KAnalysis.CollectByIdWithAge("qmct044");
        };
        GNotify.GAME.Watch("stf_pan_roll", panRollHandler);
        //异常情况 超时时
        delayCallTween = DOVirtual.DelayedCall(useTIme, () =>
        {
            // Without a flip the step still completes, so the player is never stuck here.
            onComplete();
            GNotify.GAME.Unwatch("stf_pan_roll", panRollHandler);
        });
	}
    private void OnDestroy()
    {
        // Stops a pending timeout from firing after this object is gone.
        delayCallTween?.Kill();
        GNotify.GAME.Unwatch("stf_pan_roll", panRollHandler);
    }
}
