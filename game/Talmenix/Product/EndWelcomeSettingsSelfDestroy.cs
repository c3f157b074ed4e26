/*
 * Removes the given object through Object.Destroy, which takes effect at the end of the current
 * frame.
 */
using UnityEngine;

namespace Talmenix.Product
{
    /// <summary>
    /// 欢迎场景结束时框架层销毁自己
    /// </summary>
    public class EndWelcomeSettingsSelfDestroy
    {
        public void End(GameObject welcomeScene)
        {
            Object.Destroy(welcomeScene);
        }
    }
}
