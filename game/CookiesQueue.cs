/*
 * Runs the cookie stage. Awake plays a voice line, computes the gun's offset and subscribes to
 * three notifications, which OnDestroy removes. "倒入" plays the tie-and-place sequence, then
 * enables the first round. Each "曲奇" moves the gun to the slot at count, where SpawnQuQi places
 * the next cookie. "曲奇阶段结束" shows the effect and reports completion after 2 s. StartStage stores
 * the callback and switches camera.
 */
using DG.Tweening;
using DraveTia;
using UnityEngine;
using UnityEngine.Events;

public class CookiesQueue : MonoBehaviour, CookingStageInterface
{
    private bool _block;

    [SerializeField] private float _blockTime = 3;

    private int count = 0;

    public Transform[] _List;

    public GameObject _jiNaiQi;

    public GameObject _bottle;

    public GameObject _QuqiPrefab;

    public GameObject _effectPrefab;

    public Vector3 offset;

    public GameObject _Message;

    public UnityAction _completeAction;

    public GameObject _guild;

    public bool isFinalStage { get; set; }

    protected void Awake()
    {
        this.InvokeWaitForSeconds(() =>
        {
            AudioManager.Play("audio/voice/$/02078", false);
        },
        0.6f);

        // This is the first slot's offset to the message point, lowered by 0.02. Adding it to
        // every slot keeps the gun's relative placement.
        offset = _Message.transform.position - _List[0].position - new Vector3(0,0.02f,0);
 
        GNotify.GAME.Watch("曲奇", DoMoveBy);
        GNotify.GAME.Watch("倒入", DoMoveToPlay);
        GNotify.GAME.Watch("曲奇阶段结束", EndCookies);


    }

    public void OnDestroy()
    {

        GNotify.GAME.Unwatch("曲奇", DoMoveBy);
        GNotify.GAME.Unwatch("倒入", DoMoveToPlay);
        GNotify.GAME.Unwatch("曲奇阶段结束", EndCookies);

    }

    /// <summary> 奶油枪移动到下一个位置 </summary>
    public void MoveByNextPosition()
    {
        // This also starts GuildManager's idle timer, which shows the hint if no drag follows
        // within 5 s.
        _jiNaiQi.transform.DOMove(_List[count].position + offset, 0.55f);
        KSingleton<GuildManager>.Instance.isBegin = true;
    }

    /// <summary> 打包动画 </summary>
    public void DoMoveToPlay()
    {
        Vector3 pos = _Message.transform.position;

        Vector3 rotation = _Message.transform.localEulerAngles;
        Sequence sequence = DOTween.Sequence();
        sequence.AppendCallback(() =>
        {
            //播放音效（打包）
            AudioManager.Play("audio/sfx/CJ12_02", AudioPlayMode.Multiple);
            Animator ani = _jiNaiQi.GetComponent<Animator>();
            ani.Play("扎紧");
            _bottle.SetActive(true);
        });
        sequence.AppendInterval(1);
        sequence.Append(_jiNaiQi.transform.DOMove(pos - new Vector3(0, 0.04f,0), 0.8f));
        sequence.Join(_jiNaiQi.transform.DORotate(rotation, 0.8f));

        //开始游戏
        sequence.AppendCallback(() =>
        {
            // AddInteractive adds the drag component and spawns the first cookie at _List[0].
            _jiNaiQi.GetComponent<CManager>().AddInteractive();
            KSingleton<GuildManager>.Instance.ShowGuild();
        });


    }

    /// <summary> 移动完成后再进行下部分 </summary>
    public void DoMoveBy()
    {
        // MoveToTarget only waits 0.1 s; MoveByNextPosition makes the move. Here count already
        // points at the slot the next SpawnQuQi fills.
        KSingleton<MoveMakeRobot>.Instance.MoveToTarget(_jiNaiQi, _List[count].position + offset, 0.1f, MoveByNextPosition);
    }


    /// <summary>
    /// 生成曲奇模型
    /// </summary>
    public void SpawnQuQi()
    {
        GameObject quqi = Instantiate(_QuqiPrefab);
        // This relies on the ClickBiaoHuaqi that AddInteractive has just added, so the new
        // cookie's animator is bound to the current round.
        ClickBiaoHuaqi scrollH = FindObjectOfType<ClickBiaoHuaqi>();
        scrollH.SetCookies(quqi);
        quqi.transform.parent = _List[count];
        quqi.transform.localPosition = Vector3.zero - new Vector3(0,0.2f,-0.03f);
        // CManager ends after eight rounds, so slots 0 to 7 are filled and _List needs at least
        // eight entries.
        count++;
    }

    /// <summary>
    /// 计数完成的时候，结束
    /// </summary>
    public void EndCookies()
    {
        _effectPrefab.SetActive(true);
        AudioManager.Play("audio/sfx/TY00_02", AudioPlayMode.Multiple);
        this.InvokeWaitForSeconds(() =>
        {
            Util.StageComplete(_completeAction, isFinalStage);
        },
        2f);
    }

    public void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {
        _completeAction = OnCompleteCallBack;
        Camera cam = KSingleton<GKitchen>.Instance.GetCamera("曲奇摄像机");
        CameraUtil.SetCamera(Camera.main, cam);
    }

    public void PlayEndEffect()
    {
        
    }

    public void CleanUp()
    {
        Destroy(gameObject);
    }
}
