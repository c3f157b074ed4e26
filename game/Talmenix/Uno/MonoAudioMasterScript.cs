/*
 * Host component whose GameObject outlives scene loads, because Awake marks it DontDestroyOnLoad.
 */
using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// AudioMaster的宿主对象，跨场景保留
    /// </summary>
    public class MonoAudioMasterScript : MonoBehaviour
    {
        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }
    }
}
