/*
 * Two IFlow steps: one finishes once its predicate returns true during FlowUpdate, and the other
 * finishes when its DOTween tween stops playing, starting it on Execute if it is idle.
 */
using System;
using DG.Tweening;
using UnityEngine;
using XLua;

[Hotfix]
public class UntilTrueFlow : IFlow, IFlowUpdate
{
	private bool _done;
	private string _name;

	public UntilTrueFlow(Func<bool> detectionFn)
	{
		this.detectionFn = detectionFn;
	}

	public bool Done
	{
		get { return _done; }
		private set { _done = value; }
	}

	public string Name
	{
		get { return _name; }
		set { _name = value; }
	}

	public void CleanUp()
	{
		detectionFn = null;
		_done = false;
	}

	public void Execute()
	{
	}

	public void FlowUpdate()
	{
		if (detectionFn())
		{
			_done = true;
		}
	}

	public Func<bool> detectionFn;
}

[Hotfix]
public class WaitDoTweenCompletionFlow : IFlow
{
	public WaitDoTweenCompletionFlow(Tween tween)
	{
		this.tween = tween;
		Name = GetType().Name;
	}

	private Tween tween;
	private string _name;

	public bool Done
	{
		// A paused tween and a completed tween both count as done.
		get { return !tween.IsPlaying(); }
	}

	public string Name
	{
		get { return _name; }
		set { _name = value; }
	}

	public void CleanUp()
	{
		tween = null;
	}

	public void Execute()
	{
		if (!tween.IsPlaying())
		{
			tween.Play();
		}
	}
}
