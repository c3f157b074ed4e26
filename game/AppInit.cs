/*
 * Starts the welcome scene through the shared BBProductAppControl instance, with an
 * EndWelcomeSettingsSelfDestroy end setting and WelcomeSceneLoadEnd as its AfterWelcomeSceneInit
 * callback, which lets the serialized welcome storyboard start; EndWelScene ends the scene through
 * the same instance.
 */
#pragma warning disable 612
using UnityEngine;
using XLua;

using Talmenix.Product;
using Talmenix.Uno;


public class AppInit : MonoBehaviour
{
	[SerializeField]
	private WelcomeStoryboard welcome;


	void Start()
	{
		Talmenix.Product.BBProductWelcomeSceneOptions welcomeSceneOptions = new Talmenix.Product.BBProductWelcomeSceneOptions()
		{
			EndSettings = new EndWelcomeSettingsSelfDestroy(),
		};



        welcomeSceneOptions.AfterWelcomeSceneInit = WelcomeSceneLoadEnd;
        LazyEasyAccess<BBProductAppControl>.Ins.StartWelcomeScene(welcomeSceneOptions);

		OldParentInitScriptStartFunction ();
		
	}
	public void WelcomeSceneLoadEnd()
    {
				// The welcome field must be assigned in the Inspector before this callback runs.
				welcome.IsAbleToStart = true;
	}

	public static void EndWelScene()
    {
		LazyEasyAccess<BBProductAppControl>.Ins.EndWelcomeScene();
    }
	void OldParentInitScriptStartFunction ()
	{
	}
	

}
