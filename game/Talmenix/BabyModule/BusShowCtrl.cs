/*
 * Plays a bus arrival animation over the welcome UI. It also decides, from a saved PlayerPrefs
 * timestamp, whether that animation is due. PlayComingAnim hides the recommendation view, pauses
 * other audio and starts the welcome clip, then StartPlayComingAnim schedules the move and two
 * voice clips on delayed timers. The move is a path tween in landscape and a move/rotate/scale
 * chain in portrait; both end in MoveComplete, which fades the overlay, fires OnMoveComplete,
 * shows recommendations and destroys the object. The static IsRead flag is set by
 * LeaveWelcomeScene and read by IsPlayBusShow and IntoWelcomeScene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Talmenix.Framework.Extension;
using DG.Tweening;
namespace Talmenix.BabyModule
{
    public class BusShowCtrl : MonoBehaviour
    {
        public static bool IsRead = false;
        private static string saveTimeKey = "BB_ShowBusTip";
        private static int oneDaySeconds = 24 * 60 * 60;//一天时间
        /// <summary>
        /// Five days, 5 * 86400 = 432000 seconds, between showings.
        /// </summary>
        private static int TimeSpace = 5 * oneDaySeconds;
        public static bool IsShow
        {
            get
            {
                return IsShowBusAnim() ;
            }
        }
        public static bool IsPlayBusShow
        {
            get {
                // True only once LeaveWelcomeScene has set IsRead while the show was due.
                return IsShow && IsRead;
            }
        }

        public Transform[] Points;

        public GameObject ComingObj;
        public GameObject MovingObj;
        public AudioSource QiqiAudio;
        public AudioSource MiaomiaoAudio;
        public Transform StandPostion;
        public Transform PortraitStartTarget;
        public Transform PortraitEndTarget;

        public float DelayTime;
        public float QiqiSpeaking;
        public float MiaoSpeaking;
        public float MoveTime;
        /// <summary>
        /// World positions copied from Points in Start; moving Points afterwards does not change
        /// the landscape path.
        /// </summary>
        Vector3[] points;
        /// <summary>
        /// 推荐界面
        /// </summary>
        RecommendController recommendCtrl;
        GameObject recommendObj;
        /// <summary>
        /// Invoked after the overlay fade ends, just before recommendations are shown.
        /// </summary>
        public static UnityEngine.Events.UnityAction OnMoveComplete = null;
        public static System.Func<bool> IsAbleToShow = null;

        void Start()
        {
            int pointLength = Points.Length;
            points = new Vector3[pointLength];
            for (int i = 0; i < pointLength; i++)
            {

                points[i] = Points[i].position;
            }

        }


        public void PlayComingAnim()
        {
            AnalyticsUtility.Event("6E9FBCDC549A327743C0F0665B95BED9");
            // Places the stand point at the bus car's position, shifted 210 units right in
            // portrait.
            StandPostion.GetComponent<RectTransform>().anchoredPosition = BusCarAnimation.BusCarLocalPosition;
            if (BabySystem.IsPortrait)
            {
                var rt = StandPostion.GetComponent<RectTransform>();
                rt.anchoredPosition += new Vector2(210f,0f);
            }
            BusCarAnimation.Instance.MoveBusCarToMax();
            recommendCtrl = transform.parent.Find("推荐").GetComponent<RecommendController>();
            recommendObj = recommendCtrl.GetGameObject();//获取显示掌管者
            if (recommendObj != null)//在这里面隐藏，否则会覆盖
            {
                recommendObj.SetActive(false);
            }

            AudioHelper.PauseAll(true, false);
            // Each call adds a new AudioSource; portrait loads "Audios/bus_welcome_v" instead of
            // "Audios/bus_welcome".
            var bgAudio = gameObject.AddComponent<AudioSource>();
            var path = "Audios/bus_welcome";
            if (BabySystem.IsPortrait)
            {
                path += "_v";
            }
            var bgClip = Resources.Load<AudioClip>(path);
            bgAudio.clip = bgClip;
            bgAudio.Play();

            if (BabySystem.IsPortrait)
            {
                StartPlayComingAnim();
            }
            else
            {
                // Landscape waits 0.5 s before starting, while portrait starts at once.
                Invoke("StartPlayComingAnim",0.5f);
            }
        }

        void StartPlayComingAnim() {
            gameObject.SetActive(true);
            ComingObj.SetActive(true);
            if (BabySystem.IsPortrait)
            {
                ComingObj.transform.position = PortraitStartTarget.position;
            }
            MovingObj.SetActive(false);
            // The three delayed calls all count from this moment and ignore time scale, so their
            // order depends only on DelayTime, QiqiSpeaking and MiaoSpeaking.
            DOVirtual.DelayedCall(DelayTime, delegate
            {
                PlayMovingAnim();
            }, true).SetUpdate();


            DOVirtual.DelayedCall(QiqiSpeaking, () =>
            {
                QiqiAudio.volume = 1;
                QiqiAudio.Play();
            }, true).SetUpdate();
            DOVirtual.DelayedCall(MiaoSpeaking, () =>
            {
                MiaomiaoAudio.volume = 1;
                MiaomiaoAudio.Play();
            }, true).SetUpdate();
        }

        void PlayMovingAnim()
        {
            if (BabySystem.IsPortrait)
            {
                BusMoveAnimInPortrait();
            }
            else
            {
                ComingObj.SetActive(false);
				MovingObj.SetActive(true);
                Animator anim = MovingObj.GetComponent<Animator>();
                var originSpeed = anim.speed;
				// The animator runs at 0.9 speed during the path and gets its previous speed back
				// on completion.
				anim.speed = 0.9f;
				DOTween.SmoothRewind(MovingObj);
				// Linear path through the cached points over MoveTime, starting after 0.3 s.
				MovingObj.transform.DOPath(points, MoveTime, PathType.Linear, PathMode.Full3D, 10)
					.SetDelay(0.3f)
                    .OnComplete(delegate
                {
                    anim.speed = originSpeed;
                    MoveComplete();
                })
					.SetUpdate();
            }
        }

        void BusMoveAnimInPortrait() {
            // Moves and rotates to the portrait end target in 0.2 s; when the rotation ends, the
            // bus scales to 38 while moving to the stand point in 0.6 s, then rotates back to zero
            // in 0.2 s before MoveComplete, about 1 s in all.
            ComingObj.transform.DOMove(PortraitEndTarget.position, 0.2f);
            ComingObj.transform.DORotateQuaternion(PortraitEndTarget.rotation, 0.2f).OnComplete(() => 
            {
                var time = 0.6f;
                ComingObj.transform.DOScale(Vector3.one * 38f,time);
                
                ComingObj.transform.DOMove(StandPostion.position,time)
                .OnComplete(() => 
                {
                    ComingObj.transform.DORotate(Vector3.zero,0.2f)
                    .OnComplete(MoveComplete);
                });
            });
        }

        void MoveComplete()
        {
            BusCarAnimation.Instance.MoveBusCarBack();
            BusCarAnimation.Instance.BusCarSpeakingAnimation();
			MovingObj.SetActive(false);
			ComingObj.SetActive(false);
            var image = GetComponent<Image>();
			// Fades this object's Image to clear over 1 s, removes the Image, then destroys the
			// object 10 s later.
			image.DOColor(Color.clear,1f)
			.OnComplete(() => 
			{
                if (OnMoveComplete != null)
                    OnMoveComplete();
                TalmenixController.ShowRecommed();
                Destroy(image);
			    DOVirtual.DelayedCall(10f, () => {
                   Destroy (gameObject);
                }, true).SetUpdate();
			})
			.SetUpdate();
        }

        static bool IsShowBusAnim()
        {
            // No show for box state "0" or either international check, whatever the saved time.
            if (SharePhoneDate.GetBoxState().Equals("0") || BabySystem.IsInternationalChannel() || BabySystem.IsA004Internation())
            {
                return false;
            }
            DateTime dt = DateTime.Now;
            var nowSeonds = TimeToSeconds(dt);

            var lastSeconds = PlayerPrefs.GetInt(saveTimeKey,0);
			// Zero means no time was ever saved, so the first check shows the bus.
			if (lastSeconds == 0)
				return true;

            // A save on day 10 and a check on day 16 at the same hour differ by 518400 > 432000,
            // so it shows; day 14 gives 345600 and it does not. The year is not counted, so the
            // absolute value compares across a year change by magnitude only.
            if (Mathf.Abs(lastSeconds - nowSeonds) > TimeSpace)
            {
                return true;
            }
            return false;
        }

        public static void SaveTime()
        {
            DateTime dt = DateTime.Now;
            // This class never calls SaveTime, so the five-day wait starts only when other code
            // calls it.
            PlayerPrefs.SetInt(saveTimeKey, TimeToSeconds(dt));
        }

        static int TimeToSeconds(DateTime time)
        {
            int seconds = 0;
            // At most 366 * 86400 plus under 86400 seconds, well inside int range.
            seconds += time.DayOfYear * oneDaySeconds;
            seconds += time.Hour * 60 * 60;
            seconds += time.Minute * 60;
            seconds += time.Second;
            return seconds;
        }

        public static void LeaveWelcomeScene()
        {
            if (IsShow)
            {
                // Never reset in this class, so it stays true for the rest of the session.
                IsRead = true;
            }
        }

        public static void IntoWelcomeScene()
        {
            // The start animation plays only for language "zh", with a live BusCarAnimation
            // instance and IsRead set.
            if (BabySystem.GetLanguage() == "zh" && BusCarAnimation.Instance != null && IsRead)
            {
                BusCarAnimation.Instance.PlayStartAnim();
            }
        }
    }
}
