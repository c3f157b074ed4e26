/*
 * Hides the banner ad, may schedule a native ad, then on the first play click resets the ad flags,
 * ends the welcome scene and loads the next scene one second later.
 */
using Talmenix.Product;
using Talmenix.Uno;
using System;
using UnityEngine;

namespace Talmenix.Kitchen
{
	public class WelcomeSceneScript : MonoBehaviour
	{
		private static bool isFirstWelcome;

		public WelcomePlayButton playBtn;

		private void Awake()
		{
			BannerAD.Hide();
			if (!WelcomeSceneScript.isFirstWelcome && BasicEntryInternalExt.Channel(LazyEasyAccess<BasicEntry>.Ins) == BabyChannel.GP && !ShowNativeAD.isAlreadyShowADinGameScene)
			{
				ShowNativeAD.Instance.DelayInvokeAppodeal();
				WelcomeSceneScript.isFirstWelcome = false;
			}
			playBtn.OnClick += PlayBtn_OnClick;
		}

		private void PlayBtn_OnClick(object o, EventArgs e)
		{
			KAnalysis.Collect("047", string.Empty, "qmct");
			// Unsubscribing makes later clicks do nothing during the delay.
			playBtn.OnClick -= PlayBtn_OnClick;
			ShowNativeAD.timerLock = false;
			ShowNativeAD.isAlreadyShowADinGameScene = false;
			WelcomeStoryboard.isFirstWelcome = false;
			AppInit.EndWelScene();
			playBtn.Disappear();
			// Invoke looks the method up by name, so renaming LoadNextScene breaks this.
			Invoke("LoadNextScene", 1f);
		}

		private void LoadNextScene()
		{
			UnoSceneLoader.LoadScene("餐厅", null);
		}
	}
}
