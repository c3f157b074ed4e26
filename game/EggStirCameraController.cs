using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

/// <summary>
/// 打鸡蛋
/// </summary>
public class EggStirCameraController : CookingStageCameraBaseController
{
	/// <summary>
	/// The newest instance wins: an earlier controller component is destroyed when another
	/// one wakes.
	/// </summary>
	public static EggStirCameraController instance;

	protected void Awake()
	{
		if(instance != null)
		Destroy(instance);

		instance = this;

		base.Awake();
	}
}
