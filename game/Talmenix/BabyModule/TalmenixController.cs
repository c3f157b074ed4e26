/*
 * Finds the first active RecommendController in the scene and reactivates its view. It does
 * nothing when there is none or the view is unset.
 */
using UnityEngine;

namespace Talmenix.BabyModule
{
    public static class TalmenixController
    {
        /// <summary>
        /// 重新显示被隐藏的推荐界面
        /// </summary>
        public static void ShowRecommed()
        {
            var ctrl = Object.FindObjectOfType<RecommendController>();
            if (ctrl != null && ctrl.GetGameObject() != null)
                ctrl.GetGameObject().SetActive(true);
        }
    }
}
