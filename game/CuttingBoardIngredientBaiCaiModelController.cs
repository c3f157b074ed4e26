/*
 * Drives the four-leaf cabbage step on the cutting board: each downward swipe on the exposed leaf
 * peels it off to a fixed spot, then the head rotates to expose the next leaf. Awake exposes only
 * the first leaf's input detector and freezes every leaf animator. OnSlidePointerUp handles a
 * swipe and starts PrepareNextPiece, which shows the next detector, starts the peeled leaf's
 * animator and rotates the head with a tween whose end event clears isAnimationPlaying. After the
 * fourth leaf the head is unparented and slid 2.5 units along z, and isAnimationFinished is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DraveTia;
using UnityEngine.Events;
using DG.Tweening;

public class CuttingBoardIngredientBaiCaiModelController : CuttingBoardIngredientModelController {

    public int lastBaiCaiPieceTriggered;
	public Transform baicaiJoint;
	public Transform baicaiyeJoint;
	/// <summary>
	/// True from an accepted swipe until the rotation tween's end event fires, and swipes arriving
	/// meanwhile are dropped. After the fourth leaf no rotation runs, so it stays true and later
	/// swipes are ignored.
	/// </summary>
	bool isAnimationPlaying;
    /// <summary>
    /// Count of leaves already peeled, 0 to 4; it indexes piecesLocations for the leaf being swiped
    /// and rotationList for the head pose.
    /// </summary>
    int currentPieceIndex;

    Transform piece0;
    Transform piece1;
    Transform piece2;
    Transform piece3;

    Transform trigger0;
    Transform trigger1;
    Transform trigger2;
    Transform trigger3;

    LDFWTweenRotation rotationTweener;
    /// <summary>
    /// Head orientations as euler angles: entry 0 is the starting pose and entry n the pose after n
    /// leaves are peeled, tweened from n-1 to n.
    /// </summary>
    Vector3[] rotationList = {  new Vector3(3.18f, -180, -3.381f),
                                new Vector3(73, -190, -58),
                                new Vector3(27, -328, -216),
                                new Vector3(-36,-276, -270)};

    /// <summary>
    /// Local positions, in this object's parent space, where peeled leaf n comes to rest.
    /// </summary>
    Vector3[] piecesLocations = {   new Vector3(0.068f, -0.077f, -0.044f),
                                    new Vector3(0.071f, -0.017f, -0.060f),
                                    new Vector3(0.074f, 0.039f, -0.087f),
                                    new Vector3(0.068f, 0.11f, -0.124f)};

    public IndicationUISetController indicationUISetController;

	protected new void Awake()
	{
		base.Awake ();
        piece0 = this.transform.Find("YeZi0");
        piece1 = this.transform.Find("YeZi1");
        piece2 = this.transform.Find("YeZi2");
        piece3 = this.transform.Find("YeZi3");

        trigger0 = piece0.Find("InputDetector");
        trigger0.GetComponent<Canvas>().worldCamera = Camera.main;
        trigger1 = piece1.Find("InputDetector");
        trigger1.GetComponent<Canvas>().worldCamera = Camera.main;
        trigger2 = piece2.Find("InputDetector");
        trigger2.GetComponent<Canvas>().worldCamera = Camera.main;
        trigger3 = piece3.Find("InputDetector");
        trigger3.GetComponent<Canvas>().worldCamera = Camera.main;

        
        // Added at runtime so its end event can be wired here; every Init call in PrepareNextPiece
        // reuses this one component.
        rotationTweener = this.gameObject.AddComponent<LDFWTweenRotation>();
        rotationTweener.tweenEndEvent = new UnityEvent();
        rotationTweener.tweenEndEvent.AddListener(() =>
        { OnAnimationFinished(); });

        currentPieceIndex = 0;
        // Zero scale hides a leaf's input canvas, so only the current leaf can be swiped.
        trigger0.localScale = Vector3.one;
        trigger1.localScale = Vector3.zero;
        trigger2.localScale = Vector3.zero;
        trigger3.localScale = Vector3.zero;

        // Leaf animators stay off until that leaf is peeled in PrepareNextPiece.
        piece0.GetComponent<Animator>().enabled = false;
        piece1.GetComponent<Animator>().enabled = false;
        piece2.GetComponent<Animator>().enabled = false;
        piece3.GetComponent<Animator>().enabled = false;
    }

    IEnumerator Start()
    {
        // Waits 0.7 s before showing the swipe hint for leaf 0; later hints come from
        // PrepareNextPiece.
        yield return new WaitForSeconds(0.7f);
		
        indicationUISetController.UpdateIndex(0);
        indicationUISetController.SwitchIndicationUISetController(true);
        indicationUISetController.DisplayIndicationUI();
    }

    public IEnumerator PrepareNextPiece()
    {
        this.currentPieceIndex++;
        // The hint for the next leaf comes back 5 s later, independent of when the rotation ends.
        DOVirtual.DelayedCall(5, () => 
        {
            indicationUISetController.UpdateIndex(currentPieceIndex);
            indicationUISetController.SwitchIndicationUISetController(true);
            indicationUISetController.DisplayIndicationUI();
        });

        // Example: on the second swipe the index goes from 1 to 2, trigger2 is shown and piece1's
        // animator starts; the head then rotates from rotationList[1] to rotationList[2] in 0.5 s.
        switch (currentPieceIndex)
        {
            case 1:
                trigger1.localScale = Vector3.one;
                piece0.GetComponent<Animator>().enabled = true;
                break;
            case 2:
                trigger2.localScale = Vector3.one;
                piece1.GetComponent<Animator>().enabled = true;
                break;
            case 3:
                trigger3.localScale = Vector3.one;
                piece2.GetComponent<Animator>().enabled = true;
                break;
            case 4:
                piece3.GetComponent<Animator>().enabled = true;
                break;
            default:
                break;
        }
        if (currentPieceIndex < rotationList.Length)
        { rotationTweener.Init(rotationList[currentPieceIndex-1], rotationList[currentPieceIndex], 0.5f, 0, true); }
        else
        {
            // Once unparented, localPosition equals the world position, so the 2.5 offset below
            // moves the head along world z over 1.5 s.
            this.transform.parent = null;
            this.gameObject.AddComponent<LDFWTweenPosition>().InitAutoDestroyGO(this.transform.localPosition, this.transform.localPosition+new Vector3 (0, 0, 2.5f), 1.5f, 0, true);
            // isAnimationFinished is set one second in, before the 1.5 s slide ends.
            yield return new WaitForSeconds(1f);
			
			SetAnimatorToFinished();
        }
		
        
    }

    public override void OnSlidePointerDown(SlideInputDetector inputReceiver) {}

    public override void OnSlidePointerUp(SlideInputReceiver inputReceiver)
    {
        if (isAnimationPlaying)
        { return; }
        // Screen y grows upward, so a higher down point than up point means a downward swipe;
        // other directions are only logged.
        if (inputReceiver.pointerDownPosition.y > inputReceiver.pointerUpPosition.y)
        {
            indicationUISetController.SwitchIndicationUISetController(false);
            isAnimationPlaying = true;
            Transform pieceCabinetC = inputReceiver.transform.parent.parent; //底下父物体
            // Moving the leaf's holder out from under the head stops it following the head's
            // rotation and puts it in the same space as piecesLocations.
            pieceCabinetC.parent = this.transform.parent;
            // Hiding the detector's parent removes this leaf's input canvas.
            inputReceiver.transform.parent.gameObject.SetActive(false);
            pieceCabinetC.gameObject.AddComponent<LDFWTweenPosition>().InitWithEndEvent(pieceCabinetC.transform.localPosition, piecesLocations[currentPieceIndex], 0.5f, 0, delegate { return; }, true);
            pieceCabinetC.gameObject.GetComponent<Animator>().SetTrigger("slide");
			AudioManager.Play ("audio/sfx/CJ03_09", AudioPlayMode.Multiple, false, -1f);

            if (currentPieceIndex == 4)
            { return; }
            StartCoroutine(PrepareNextPiece());
        }
        else 
        {
            Debug.Log("Direction false: " + inputReceiver.pointerDownPosition.ToString() + " to " + inputReceiver.pointerUpPosition.ToString());
        }
    }

	/// <summary>
	/// Sets the base finish flag and also hides baicaiJoint, whereas SetAnimatorToFinished sets the
	/// flag alone.
	/// </summary>
	public void OnAnimationFinishes()
	{
		isAnimationFinished = true;
		baicaiJoint.gameObject.SetActive (false);
	}

    /// <summary>
    /// Wired in Awake to the rotation tween's end, reopening input for the next leaf.
    /// </summary>
    public void OnAnimationFinished()
    {
        isAnimationPlaying = false;
    }

    public void SetAnimatorToFinished()
    {
        isAnimationFinished = true;
    }
}
