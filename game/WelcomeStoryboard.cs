/*
 * Drives the welcome sequence from one coroutine that paces each actor with timed waits.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 欢迎场景的分镜：船载着喵喵靠岸，喵喵跳上岸沿路走到门前；门打开，喵喵走到站位，门关上，喵喵打招呼，
/// 开始按钮出现在门窗的位置。从游戏回来时（isFirstWelcome为false）喵喵直接走到站位。
/// </summary>
public class WelcomeStoryboard : MonoBehaviour {
	public static bool isFirstWelcome = true;

	public WelcomeBoat boat;
	public WelcomeDoor door;
	public WelcomeMiaomiao miaomiao;
	public WelcomePlayButton playButton;

	// AppInit sets it once the welcome scene has finished initialising.
	public bool IsAbleToStart { get; set; }

	/// <summary>
	/// The button stays hidden until IsAbleToStart, which is checked every frame, becomes true.
	/// </summary>
	IEnumerator Start () {
		playButton.gameObject.SetActive(false);
		yield return new WaitUntil(() => IsAbleToStart);

		if (isFirstWelcome) {
			var arrived = false;
			// The handler is attached before StartMove, so the boat's completion cannot be missed.
			boat.OnComplete += (o, e) => arrived = true;
			boat.StartMove();
			yield return new WaitUntil(() => arrived);

			miaomiao.Jump();
			yield return new WaitForSeconds(miaomiao.jumpDuration);

			miaomiao.FollowPath();
			// The walk is timed, not awaited: a path estimated at 6 units with a speed of 2 waits
			// 3 seconds.
			yield return new WaitForSeconds(miaomiao.path.EstimatedLength() / miaomiao.moveSpd);
		}

		door.Open();
		miaomiao.MoveToStandPosition();
		yield return new WaitForSeconds(miaomiao.moveStandDuration);
		door.Close();
		miaomiao.SayHi();

		// The reverse of WelcomePlayButton.Disappear.
		playButton.gameObject.SetActive(true);
		playButton.SetDoorWindowVisiblity(false);
		playButton.SetAnimationActive(true);
		playButton.transform.localScale = Vector3.zero;
		// The button grows from zero to full size in 0.5 seconds and overshoots slightly on the
		// OutBack ease.
		playButton.transform.DOScale(Vector3.one, 0.5f).SetEase(Ease.OutBack);
	}
}
