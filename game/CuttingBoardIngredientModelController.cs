/*
 * Base for cutting-board ingredient models: caches the Animator, holds the isAnimationFinished
 * flag and offers virtual slide handlers that subclasses override to react to swipes.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp]
public class CuttingBoardIngredientModelController : MonoBehaviour 
{
	public Animator animator;

	[HideInInspector]
	public bool isAnimationFinished;
	
    public void Awake()
    {
        isAnimationFinished = false;
        animator = GetComponent<Animator>();
        // Reset is virtual, so subclass setup placed there runs during Awake.
        Reset();
    }

	public void SetTrigger(string trigger)
	{
		animator.SetTrigger(trigger);
	}

	public virtual void Reset()
	{
		isAnimationFinished = false;
	}

	public virtual void OnSlidePointerDown(SlideInputDetector inputReceiver)
	{
	}

	public virtual void OnSlidePointerUp(SlideInputReceiver inputReceiver)
	{
		
	}
}
