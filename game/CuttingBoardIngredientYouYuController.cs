/*
 * Handles the fish step: one rightward swipe tweens the head off to the side, then moves the cut
 * part into place, hands its pieces over to this object and sets isAnimationFinished once that
 * tween ends.
 */
using UnityEngine;
using XLua;
using DraveTia;
using UnityEngine.Events;

[LuaCallCSharp]
public class CuttingBoardIngredientYouYuController : CuttingBoardIngredientModelController 
{
	public Transform resultPart;
	public GameObject headPart;
    private Vector3 resultPartTargetLocation = new Vector3(-0.4333f, 0, 0);
	public IndicationUISetController indicationUISetController;
    public Transform slideInputDetector;
	
	/// <summary>
	/// Called from the base Awake, so indicationUISetController must already be assigned when the
	/// object wakes.
	/// </summary>
	public override void Reset()
	{
		base.Reset();
		
		indicationUISetController.UpdateIndex(0);
		indicationUISetController.SwitchIndicationUISetController(true);
		indicationUISetController.DisplayIndicationUI();
	}

	public override void OnSlidePointerDown(SlideInputDetector inputReceiver) {}

	public override void OnSlidePointerUp(SlideInputReceiver inputReceiver)
	{
        Debug.Log("OnSlidePointerUp is called");
		// Only a rightward swipe slides the fish; it then takes no further pointer-ups.
		if (inputReceiver.lastDragDistance.x > 0)
		{
			inputReceiver.onPointerUpInputReceivedCallBack.RemoveAllListeners();
			headPart.AddComponent<LDFWTweenPosition>().Init(headPart.transform.localPosition, new Vector3(-1.439f, headPart.transform.localPosition.y, headPart.transform.localPosition.z),0.5f,0.1f,true);
			// Starts after a 0.6 s delay, once the head tween (0.1 s delay plus 0.5 s) has
			// finished.
			resultPart.gameObject.AddComponent<LDFWTweenPosition>().InitWithEndEvent(resultPart.localPosition, resultPartTargetLocation,0.5f,0.6f, delegate {
				resultPart.localPosition = resultPartTargetLocation;
				// Reparenting removes a child from resultPart, so index 0 is always the next
				// remaining child until none are left.
				while(resultPart.childCount > 0)
				{
				    resultPart.GetChild(0).SetParent(this.transform);
				}
				resultPart.transform.SetParent(CuttingBoardSubController.instance.generalParent);
				headPart.transform.SetParent(CuttingBoardSubController.instance.generalParent);
				isAnimationFinished = true;
			}, true);

			AudioManager.Play("audio/sfx/CJ03_01", AudioPlayMode.Multiple, false, -1f);
            // Hiding the detector object also stops any further input through it.
            slideInputDetector.gameObject.SetActive(false);
		}
	}
}
