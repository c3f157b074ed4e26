// Stand-in of the LDFW tween kit's base component: runs from 0 to 1 over duration after startDelay, linearly,
// driven by Update while playing or stepped by hand; tweenEndEvent fires when the end is reached.
using UnityEngine;
using UnityEngine.Events;

public abstract class LDFWTweenBase : MonoBehaviour
{
    public float duration = 1f;
    public float startDelay;
    public UnityEvent tweenEndEvent = new UnityEvent();
    protected float time;
    protected bool playing, reverse;

    protected abstract void Apply(float percentage);

    void Update()
    {
        if (playing) Step(Time.deltaTime);
    }

    void Step(float dt)
    {
        float end = startDelay + duration;
        bool ended = time >= end;
        time = Mathf.Min(time + dt, end);
        if (time >= startDelay) Render();
        if (ended || time < end) return;
        playing = false;
        tweenEndEvent?.Invoke();
    }

    void Render()
    {
        float p = duration > 0f ? Mathf.Clamp01((time - startDelay) / duration) : 1f;
        Apply(reverse ? 1f - p : p);
    }

    public void Play() { reverse = false; time = 0f; playing = true; }
    public void PlayWithDelay() => Play();
    public void PlayReverse() { reverse = true; time = 0f; playing = true; }
    public void PauseTweener() => playing = false;
    public float GetCurrentPercentage() => startDelay + duration > 0f ? Mathf.Clamp01(time / (startDelay + duration)) : 1f;

    public void SetToPercentagePoint(float percentage)
    {
        time = Mathf.Clamp01(percentage) * (startDelay + duration);
        Render();
    }

    public void BurstTweenBasedOnFrames(int frames)
    {
        for (int i = 0; i < frames; i++) Step(Time.deltaTime);
    }
}
