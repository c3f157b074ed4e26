/*
 * Each LoadScene call spawns its own temporary host object. The host runs the load coroutine,
 * calls the callback once the scene is in, then destroys itself.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Talmenix.Uno
{
    /// <summary>
    /// 异步加载场景，加载完成后调用onLoaded（可为null）；加载期间自己跨场景保留
    /// </summary>
    public class UnoSceneLoader : MonoBehaviour
    {
        public static void LoadScene(string sceneName, Action onLoaded)
        {
            var loader = new GameObject("UnoSceneLoader").AddComponent<UnoSceneLoader>();
            // Without this, the scene switch the host starts would destroy it and stop the
            // coroutine before onLoaded runs.
            DontDestroyOnLoad(loader.gameObject);
            loader.StartCoroutine(loader.Load(sceneName, onLoaded));
        }

        private IEnumerator Load(string sceneName, Action onLoaded)
        {
            yield return SceneManager.LoadSceneAsync(sceneName);
            if (onLoaded != null)
                onLoaded();
            Destroy(gameObject);
        }
    }
}
