/*
 * Wraps PlayerPrefs in a lazily created singleton. The singleton also records in memory each key
 * written through it, so DeleteAll removes just those keys. Reads go straight to PlayerPrefs. An
 * empty MonoBehaviour sits alongside.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerPrefsDataManage
{
    /// <summary>
    /// Holds only keys set through this instance during the current run; a key set twice is listed
    /// twice.
    /// </summary>
    List<string> keyList = new List<string>();
    static PlayerPrefsDataManage instance;
    public static PlayerPrefsDataManage Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PlayerPrefsDataManage();
            }
            return instance;
        }
    }
    public void SetKey(string key, float value)
    {
        keyList.Add(key);
        PlayerPrefs.SetFloat(key, value);
    }
    public void SetKey(string key, int value)
    {
        keyList.Add(key);
        PlayerPrefs.SetInt(key, value);
    }
    public void SetKey(string key, string value)
    {
        keyList.Add(key);
        PlayerPrefs.SetString(key, value);
    }
    public bool isHasKey(string key)
    {
        return PlayerPrefs.HasKey(key);
    }
    /// <summary>
    /// Missing keys read as 0 here and in GetInt, so isHasKey is needed to tell an absent key from
    /// a stored zero.
    /// </summary>
    public float GetFloat(string key)
    {
        return PlayerPrefs.GetFloat(key);
    }
    public int GetInt(string key)
    {
        return PlayerPrefs.GetInt(key);
    }
    public string GetString(string key)
    {
        return PlayerPrefs.GetString(key, string.Empty);
    }
    public void DeleteKey(string key)
    {
        for (int i = 0; i < keyList.Count; i++)
        {
            Debug.Log(keyList.Count);
            if (keyList[i] == key)
                keyList.RemoveAt(i);
        }
        // The stored value is removed even if the key was never recorded in keyList.
        PlayerPrefs.DeleteKey(key);
    }
    public void DeleteAll()
    {
        // Only recorded keys are deleted; other PlayerPrefs entries stay.
        for(int i=0;i<keyList.Count;i++)
        PlayerPrefs.DeleteKey(keyList[i]);
        keyList.Clear();
    }
}
public class NewBehaviourScript : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {

    }
}
