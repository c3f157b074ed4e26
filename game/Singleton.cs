/*
 * Gives a MonoBehaviour subclass one shared instance. The getter searches the scene with
 * FindObjectOfType while the cached field is null. Awake registers the first object and logs an
 * error for any later one. OnDestroy clears the field. The setter only fills an empty field or
 * clears it, so a live instance is never overwritten.
 */
#pragma warning disable 612
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T: MonoBehaviour
{
    private static T _instance;
    public static T Instance
    {
        get
        {
            // Unity's overloaded == treats a destroyed object as null, so a destroyed instance
            // also triggers a new search.
            if (_instance == null)
            {
              _instance = (T)GameObject.FindObjectOfType(typeof(T));
            }
            return _instance;
        }
        set
        {
            if ((_instance == null) || (value == null))
            {
                _instance = value;
            }
        }
    }

    /// <summary>
    /// Checks only the cached field, without the scene search the Instance getter does.
    /// </summary>
    public static bool InstanceIsNull()
    {
        if (_instance == null)
        {
            // 未创建
            return true;
        }

        return false;
    }

    public static bool activeSelf
    {
        get
        {
            return Instance.gameObject.activeSelf;
        }
        set
        {
            Instance.gameObject.SetActive(value);
        }
    }

    public static bool Enabled
    {
        get
        {
            return Instance.enabled;
        }
        set
        {
            Instance.enabled = value;
        }
    }

    protected virtual void Awake()
    {
        // Reading Instance here may already find this very object through the search, so Instance
        // != this decides whether it is a duplicate.
        if (Instance != null)
        {
            if (Instance != this)
            {
                Debug.LogError(this.GetType() + " 多个实例存在！");
            }
            return;
        }
        Instance = this as T;
    }

    protected virtual void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
}
