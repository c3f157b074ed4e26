/*
 * Starting creates an empty framework GameObject, keeps the options and runs the init callback at
 * once. Ending hands that object to EndSettings, which may destroy it, and then forgets it.
 */
using UnityEngine;

namespace Talmenix.Product
{
    /// <summary>
    /// 产品框架：欢迎场景开始时建立框架层并通知游戏初始化完成，结束时按EndSettings收尾
    /// </summary>
    public class BBProductAppControl
    {
        private BBProductWelcomeSceneOptions _welcomeOptions;
        private GameObject _welcomeScene;

        public void StartWelcomeScene(BBProductWelcomeSceneOptions options)
        {
            _welcomeOptions = options;
            _welcomeScene = new GameObject("BBProductWelcomeScene");
            Debug.Log("Welcome scene started");
            // Runs synchronously inside StartWelcomeScene, before it returns.
            if (options.AfterWelcomeSceneInit != null)
                options.AfterWelcomeSceneInit();
        }

        /// <summary>
        /// 没有开始或已经结束时不做任何事
        /// </summary>
        public void EndWelcomeScene()
        {
            if (_welcomeScene == null)
                return;
            if (_welcomeOptions.EndSettings != null)
                _welcomeOptions.EndSettings.End(_welcomeScene);
            // Cleared even without EndSettings, so a second EndWelcomeScene returns early.
            _welcomeScene = null;
            Debug.Log("Welcome scene ended");
        }
    }
}
