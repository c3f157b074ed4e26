/*
 * Runs the character through the welcome steps: greeting, following the inherited waypoint path,
 * jumping along the WelcomeJumpCurveMaker curve, and moving to standPosition. Every child
 * animator, gathered in Start, gets the same crossfade or "running" flag through AnimatorBatch.
 * The jump hides the shadow, rebuilds the curve from the current position, then tweens a 0-to-1
 * parameter to sample that curve and turn toward each step, restoring the shadow at the end.
 */
using UnityEngine;
using DG.Tweening;
using DraveTia;

public class WelcomeMiaomiao : PathFollower {
	public WelcomeJumpCurveMaker jumpCurve;
	public AnimationCurve miaomiaoJumpCurve;
	public float jumpDuration;
	public Transform standPosition;
	public float moveStandDuration;
	public GameObject shadow;

	private Animator []anims;

	public void SayHi() {
		AnimatorBatch.CrossFade(anims, "huanying", 0.2f);
		AudioManager.Play("audio/voice/$/00001",  false, 0.2f);
	}

	public void FollowPath() {
		StartFollow();
		
		AnimatorBatch.SetBool(anims, "running", true);
	}

	private float currentJumpTime;
	private Vector3 lastVec;
	public void Jump() {
		shadow.SetActive(false);
		AnimatorBatch.SetBool(anims, "running", true);

		// Turning isTest off stops the maker's Update from rebuilding the curve while the jump
		// samples it.
		jumpCurve.isTest = false;
		jumpCurve.UpdateCurve();
		// Reset so each jump starts sampling at the curve's start.
		currentJumpTime = 0;
		lastVec = transform.position;


		//人物跳跃
		DOTween.To(()=>{
			return currentJumpTime;
		}, (val)=>{
			currentJumpTime = val;
		}, 1, jumpDuration).SetEase(Ease.OutSine)
		.OnUpdate(()=>{
			transform.position = jumpCurve.curve.GetVector(currentJumpTime);

			var dir = (transform.position - lastVec);
			dir.Normalize();
			Vector3 lookRotation = Quaternion.LookRotation(dir).eulerAngles;
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, lookRotation.y, 0),  Time.deltaTime * turningSpd);

			lastVec = transform.position;
		})
		.SetEase(miaomiaoJumpCurve)
		.OnComplete(()=>{
			AnimatorBatch.SetBool(anims, "running", false);
			shadow.SetActive(true);
		});
	}

	public void MoveToStandPosition() {
		AnimatorBatch.SetBool(anims, "running", true);
		//定位动画
		transform.DORotateQuaternion(standPosition.rotation, moveStandDuration);
		transform.DOMove(standPosition.position, moveStandDuration)
		.OnComplete(()=>{
			AnimatorBatch.SetBool(anims, "running", false);
		});
	}

	// Use this for initialization
	void Start () {
		anims = GetComponentsInChildren<Animator>();
	}
	
	// Update is called once per frame
	protected override void Update () {
		if (isFollowing) {
			UpdatePathPosition();
		}
	}
}
