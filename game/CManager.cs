/*
 * Counts finished squeeze rounds on the cream gun and re-arms the drag interaction between them.
 * AddInteractive adds a ClickBiaoHuaqi after an optional delay and has CookiesQueue spawn the next
 * cookie. On the eighth EndInteractive call it plays a sound, removes the collider, lifts the
 * object and sends "曲奇阶段结束".
 */
using DG.Tweening;
using DraveTia;
using UnityEngine;

public class CManager : MonoBehaviour
{
    public bool _isBlock;
    public float _timeInterval;
    public Animator _robotAnimator;

    public int count;
    /// <summary>
    /// 增加交互
    /// </summary>
    public void AddInteractive(float time = 0)
    {
        this.InvokeWaitForSeconds(() =>
        {
            // The guard keeps a second drag component and extra cookie from being created while
            // one is still attached.
            if (GetComponent<ClickBiaoHuaqi>() == null)
            {
                var clickBiaoHuaqi = gameObject.AddComponent<ClickBiaoHuaqi>();
                FindObjectOfType<CookiesQueue>().SpawnQuQi();
            }
        },
        time);
    }
    
    public bool EndInteractive()
    {
        // The pre-increment means the eighth call is the first to return true.
        if (++count >= 8)
        {
            AudioManager.Play("audio/sfx/TY00_06", AudioPlayMode.Multiple);
            Destroy(GetComponent<Collider>());
            transform.DOMove(transform.position + Vector3.up * 2f, 0.8f).OnComplete(() =>
            { GNotify.GAME.Send("曲奇阶段结束", "null", null); })
                .SetDelay(0.1f);
            return true;
        }
        else
        {
            return false;
        }     
    }
}
