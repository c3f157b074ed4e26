/*
 * Exposes the welcome-screen car through a static Instance and plays its Animator states by name.
 * The last car to run Awake becomes Instance.
 */
using UnityEngine;

namespace Talmenix.BabyModule
{
    /// <summary>
    /// 欢迎界面上的小车：各动作由Animator的同名状态播放
    /// </summary>
    public class BusCarAnimation : MonoBehaviour
    {
        public static BusCarAnimation Instance { get; private set; }

        /// <summary>
        /// 小车在画布中的位置，大车停在这里
        /// </summary>
        public static Vector2 BusCarLocalPosition
        {
            // Returns zero when no car exists. The cast throws unless the car's transform is a
            // RectTransform.
            get { return Instance != null ? ((RectTransform)Instance.transform).anchoredPosition : Vector2.zero; }
        }

        private Animator anim;

        void Awake()
        {
            Instance = this;
            anim = GetComponent<Animator>();
        }

        void OnDestroy()
        {
            // A later car that has already replaced this one is kept as Instance.
            if (Instance == this)
                Instance = null;
        }

        public void MoveBusCarToMax()
        {
            anim.Play("max");
        }

        public void MoveBusCarBack()
        {
            anim.Play("back");
        }

        public void BusCarSpeakingAnimation()
        {
            anim.Play("speaking");
        }

        public void PlayStartAnim()
        {
            anim.Play("start");
        }
    }
}
