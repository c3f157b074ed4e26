/*
 * Generic MonoBehaviour singleton: the first instance to Awake becomes Instance, later ones
 * destroy only their own component, leaving the GameObject, and OnDestroy clears Instance only
 * when the registered one goes.
 */
using UnityEngine;
public class KSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T _instance;
    public static bool activeSelf
    {
        get { return Instance.gameObject.activeSelf; }
        set { Instance.gameObject.SetActive(value); }
    }
    public static bool Enabled
    {
        get { return Instance.enabled; }
        set { Instance.enabled = value; }
    }
    public static T Instance
    {
        get
        {
            if (_instance == null)
                Debug.Log("Wrong Singon " + typeof(T));
            return _instance;
        }
        // A new non-null value is ignored while one is set; null always clears it.
        private set {
            if (_instance != null && value!=null)
                return;
            _instance = value;
        }
    }
    protected virtual void Awake()
    {
        if (Instance != null)
        {
            Destroy(this);
            return;
        }
        Instance = this as T;
    }
    protected virtual void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }
}
