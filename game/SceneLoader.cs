/*
 * Loads a scene and, once loading finishes, notifies listeners with the scene's name.
 */
using Talmenix.Uno;
using UnityEngine;

/// <summary>
/// 切换场景，加载完成后发出"切换场景"（sender为场景名）
/// </summary>
public class SceneLoader : MonoBehaviour
{
    public void LoadSceneName(string sceneName)
    {
        UnoSceneLoader.LoadScene(sceneName, () => GNotify.GAME.Send("切换场景", sceneName));
    }
}
