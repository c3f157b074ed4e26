/*
 * Plays the 曲奇 state on _QuqiAnimator after _delayTime seconds, scheduled from Awake.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Cookies : MonoBehaviour
{
    public float _delayTime;
    public Animator _QuqiAnimator;
    private void Awake()
    {
        PlayAnimator(_delayTime);
    }
    public void PlayAnimator(float time)
    {
        this.InvokeWaitForSeconds(() =>
        {
            _QuqiAnimator.Play(Quqi.曲奇.ToString());
        },
        time);
    }
}
