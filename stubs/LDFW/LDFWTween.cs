// Stand-in of the LDFW tween kit's Vector3 tween: fromValue to toValue, set up by the Init family.
using UnityEngine;
using UnityEngine.Events;

public abstract class LDFWTween : LDFWTweenBase
{
    public Vector3 fromValue, toValue;

    protected abstract void Apply(Vector3 value);
    protected override void Apply(float percentage) => Apply(Vector3.LerpUnclamped(fromValue, toValue, percentage));

    public LDFWTween Init(Vector3 from, Vector3 to, float time, float delay, bool autoPlay = true)
    {
        fromValue = from;
        toValue = to;
        duration = time;
        startDelay = delay;
        this.time = 0f;
        reverse = false;
        playing = autoPlay;
        return this;
    }

    public LDFWTween InitWithEndEvent(Vector3 from, Vector3 to, float time, float delay, UnityAction onEnd, bool autoPlay = true)
    {
        tweenEndEvent.AddListener(onEnd);
        return Init(from, to, time, delay, autoPlay);
    }

    public LDFWTween InitAutoDestroyGO(Vector3 from, Vector3 to, float time, float delay, bool autoPlay = true) =>
        InitWithEndEvent(from, to, time, delay, () => Destroy(gameObject), autoPlay);

    public LDFWTween InitAutoDestroyComponent(Vector3 from, Vector3 to, float time, float delay, bool autoPlay = true) =>
        InitWithEndEvent(from, to, time, delay, () => Destroy(this), autoPlay);
}
