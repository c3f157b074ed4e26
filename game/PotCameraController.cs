using UnityEngine;

public class PotCameraController : CookingStageCameraBaseController
{
	public static PotCameraController instance;

	protected new void Awake()
	{
		if (instance != null)
		{
			// A newer camera controller replaces the old one by destroying the previous instance's
			// component.
			Object.Destroy(instance);
		}
		instance = this;
		base.Awake();
	}
}
