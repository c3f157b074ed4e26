/*
 * Generic base for MonoBehaviour singletons. Each subclass type T gets its own static instance,
 * which is registered in Awake and kept across scene loads, and a later instance of the same type
 * has its GameObject destroyed. activeSelf and Enabled forward to the registered instance's
 * GameObject active flag and enabled flag.
 */
using UnityEngine;


public class GlobalSingle<T> : MonoBehaviour where T : MonoBehaviour
{
    /// <summary>
    /// There is one field per closed generic type, so GlobalSingle&lt;A&gt; and
    /// GlobalSingle&lt;B&gt; never share it.
    /// </summary>
    private static T _instance;

    public static bool activeSelf
    {
        get
        {
            var ins = Instance;
            return ins.gameObject.activeSelf;
        }
        set
        {
            var ins = Instance;
            ins.gameObject.SetActive(value);
        }
    }

    public static bool Enabled
    {
        get
        {
            var ins = Instance;
            return ins.enabled;
        }
        set
        {
            var ins = Instance;
            ins.enabled = value;
        }
    }

    public static T Instance
    {
        private set
        {
            // A second non-null instance destroys the newcomer's GameObject, and the stored
            // reference stays the old value.
            if (_instance != null && value != null)
                Destroy(value.gameObject);
            else
            {
                _instance = value;
                if (_instance != null)
                    DontDestroyOnLoad(_instance.gameObject);
            }
        }
        get
        {
            if (_instance == null)
            {
                // Only logs: null is still returned, so activeSelf and Enabled then throw.
                Debug.Log("Wrong Singon");
            }

            return _instance;
        }
    }

    protected virtual void Awake() { Instance = this as T; }
    /// <summary>
    /// The identity check keeps a destroyed duplicate from clearing the registered instance, and
    /// passing null through the setter empties the slot.
    /// </summary>
    protected virtual void OnDestroy() { if (_instance == this) Instance = null; }
}
