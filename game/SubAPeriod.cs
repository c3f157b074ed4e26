/*
 * Abstract timed element whose lifetime counts down from 2 seconds in Update, so Exit is called
 * once it reaches zero. Subclasses supply Begin and Exit and may override click handling.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public abstract class SubAPeriod : MonoBehaviour, IPointerClickHandler
{

    private float _life=2.0f;
	private float _delayTime;
	private bool _isDelay;
    public bool IsDelay
    {
        get { return _isDelay; }
        set
        {
            _isDelay = value;
        }
    }
	public float DelayTime
	{
		get { return _delayTime; }
		set{ _delayTime = value; }
	}


    public float LifeTime
    {
        get { return _life; }
        set { _life = value; }
    }
    /// <summary>
    /// This Action is pass by outside.[Cooking]
    /// </summary>
    public IEnumerator _complete;

    public abstract void Begin(string[] name=null);

	/// <summary>
	/// Waits DelayTime, sets IsDelay, waits LifeTime, exits, runs _complete as a nested coroutine
	/// to its end, then destroys the object.
	/// </summary>
	IEnumerator StartStageCortinue()
	{
		yield return new WaitForSeconds (_delayTime);
		IsDelay = true;
		yield return new WaitForSeconds (_life);
		Exit ();
		yield return _complete;
		Destroy (gameObject);
	}

	protected virtual void Update()
    {
		_life -= Time.deltaTime;
		// The countdown keeps going below zero, so Exit is called again on every later frame while
		// this component updates.
		if (_life <= 0)
			Exit ();
    }

    public abstract void Exit();

    public virtual void OnPointerClick(PointerEventData eventData)
    {

    }
}
