/*
 * Lets other code, such as TalmenixController, reach the serialized view object to show it.
 */
using UnityEngine;

namespace Talmenix.BabyModule
{
    /// <summary>
    /// 推荐界面，view为实际显示的部分
    /// </summary>
    public class RecommendController : MonoBehaviour
    {
        [SerializeField]
        private GameObject view;

        public GameObject GetGameObject()
        {
            return view;
        }
    }
}
