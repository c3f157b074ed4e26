/*
 * Drag-driven cream squeeze for one cookie round. Downward drag distance becomes a squeeze level,
 * now, which Update maps to clip time on the gun and the cookie. Past a threshold the collider is
 * disabled and a sound plays. After release, now drains below 0.3, and then the component reports
 * to CManager, starts the next round unless eight are done, and removes itself.
 */
using DG.Tweening;
using DraveTia;
using UnityEngine;
using UnityEngine.EventSystems;

public class ClickBiaoHuaqi : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler // 曲奇挤挤乐
{
    /// <summary>
    /// 绳子宽度
    /// </summary>
    public float Width;

    /// <summary>
    /// 偏移量
    /// </summary>
    public float offset;

    /// <summary>
    /// 原点位置
    /// </summary>
    public Vector3 origin;

    /// <summary>
    /// 终点位置
    /// </summary>
    public Vector3 endPos;

    /// <summary>
    /// 距离
    /// </summary>
    public float distance;

    /// <summary>
    /// 进度
    /// </summary>
    public float totalProgress;

    /// <summary>
    /// 挤出力度
    /// </summary>
    public float rateStrength = 0.07f;

    /// <summary>
    /// 饼干模型
    /// </summary>
    private Animator _cookiesAnimator;

    /// <summary>
    /// 现在奶油高度
    /// </summary>
    public float now;

    /// <summary>
    /// This is the lowest world y reached in the drag. Only pointer moves below it update now, so
    /// dragging back up changes nothing.
    /// </summary>
    public float lastHight;

    /// <summary>
    /// 是否拖拽状态
    /// </summary>
    private bool isDragState = true;

    /// <summary>
    /// 动画结束状态
    /// </summary>
    private bool isPlayEnd = false;

    public float strength = 23f;

    public Animator aniamtor;

    private float rate;

    /// <summary>
    /// 开始拖拽函数
    /// </summary>
    /// <param name="eventData">Event data.</param>
    public void OnBeginDrag(PointerEventData eventData)
    {
        // 获得点击的位置
        origin = Camera.main.ScreenToWorldPoint(new Vector3(eventData.position.x, eventData.position.y, offset));
        lastHight = origin.y;

    }

    /// <summary>
    /// 拖拽函数
    /// </summary>
    /// <param name="eventData">Event data.</param>
    public void OnDrag(PointerEventData eventData)
    {
        GuildManager.Instance.EndGuild();

        if (eventData.pointerDrag.gameObject != null)
        {
            // 得到终点
            endPos = Camera.main.ScreenToWorldPoint(new Vector3(eventData.position.x, eventData.position.y, offset));
            

            // 下滑状态
            if (endPos.y < lastHight)
            {
                lastHight = endPos.y;
                isDragState = true;
                // 计算距离
                distance = Mathf.Sqrt(Vector3.Distance(endPos, origin));
                now = Mathf.Lerp(0, distance, rateStrength);
                now = Mathf.Clamp(now, 0, 0.15f) * 100;

                if (!isPlayEnd && now >= strength / 5 * 0.4f)
                {
                    isPlayEnd = true;
                    GetComponent<Collider>().enabled = false;
                    // 击破音效
                    AudioManager.Play("audio/sfx/CJ12_03");
                }
            }
            else
            {
                return;
            }
        }
    }

    /// <summary>
    /// The object's z is kept in offset and reused as the depth for both ScreenToWorldPoint calls.
    /// </summary>
    void Start()
    {
        Width = transform.GetComponent<CapsuleCollider>().height;
        offset = transform.position.z;
        aniamtor = GetComponent<Animator>();

    }

    public void SetCookies(GameObject _cookies)
    {
        _cookiesAnimator = _cookies.GetComponent<Animator>();
    }

    /// <summary>
    /// 拖拽结束函数
    /// </summary>
    /// <param name="eventData">Event data.</param>
    public void OnEndDrag(PointerEventData eventData)
    {
        isDragState = false;
    }

    private void Update()
    {

        if (!isDragState)
        {
            now -= 0.25f;
        }
        // After the threshold, each frame without dragging nets -0.15 (-0.25 then +0.1), so from
        // 15 it takes about 98 frames to fall under 0.3.
        if (isPlayEnd)
        {
            now += 0.1f;
            if (now < 0.3f)
            {
                GetComponent<Collider>().enabled = true;
                aniamtor.CrossFade("挤出", 0.1f);
                if (!GetComponent<CManager>().EndInteractive())
                {
                    Debug.Log("qiqiqiqiqiq");
                    GNotify.GAME.Send("曲奇", "1.0", null);
                    GetComponent<CManager>().AddInteractive(0.5f);
                }

                // The component is gone before AddInteractive's 0.5 s delay ends, so that null
                // check adds a fresh copy for the next round.
                Destroy(this);
                return;           
            }
        }

        now = Mathf.Clamp(now, 0, strength);

        // This maps now to normalized clip time. For example, now 15 gives 15*3/23/2 ≈ 0.98.
        rate = now * 3 / strength / 2;

        aniamtor.Play("挤奶油",0,rate);
       
        // The cookie clip stops updating after the threshold, so it holds its last pose.
        if ( _cookiesAnimator != null && !isPlayEnd)
        {
            _cookiesAnimator.Play("曲奇",0,rate);
        }



    }
}
