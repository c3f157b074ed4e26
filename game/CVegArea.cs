/*
 * Keeps at most one chosen entry for this area in PlayerPrefs, as a base key _id+name plus a
 * single slot _id+name+0. On load, the first name from GetTypeName(0) that has a stored key is put
 * into _list and spawned. Insert clears the held entry when a child exists and then stores the new
 * one. PopList drops the entry without checking the slot.
 */
using System.Collections.Generic;
using UnityEngine;

public class CVegArea : AbstractBase
{
    protected override void OnLoadBaseData()
    {
        List<string> temp = new List<string>();
        temp = KSingleton<KeyConfigureManager>.Instance.GetTypeName(0);
        foreach (var item in temp)
        {
            // Only the first stored name is restored, because the loop breaks after it.
            if (PlayerPrefs.HasKey(_id + item))
            {
                List<int> tempList = new List<int>();
                for (int i = 0; i < 1; i++)
                {
                    // If the slot key is absent, tempList stays empty and is still added and
                    // spawned.
                    if (PlayerPrefs.HasKey(_id + item + i))
                        tempList.Add(PlayerPrefs.GetInt(_id + item + i));
                }
                _list.Add(item, tempList);
                SpawnObject(item, tempList);
                break;
            }
        }
    }

    protected override void OnSaveBaseData()
    {
    }

    public override void Insert(string name, List<int> list)
    {
        PlayerPrefs.DeleteKey(_id + name);
        for (int i = 0; i < 1; i++)
            PlayerPrefs.DeleteKey(_id + name + i);
        // When a child exists, the first held entry's keys are deleted and its name is removed
        // from matchList before _list is cleared.
        if (transform.childCount > 0)
        {
            foreach (var key in _list)
            {
                PlayerPrefs.DeleteKey(_id + key.Key);
                for (int j = 0; j < 1; j++)
                    PlayerPrefs.DeleteKey(_id + key.Key + j);
                XmlOperator.createXmlCookies();
                GlobalIns.matchList.RemoveName(key.Key);
                break;
            }
            _list.Clear();
        }
        else
        {
        }
        // The new entry's single slot starts at 0, and its base key is also set to 0.
        List<int> temp = new List<int>() { 0 };
        PlayerPrefs.SetInt(_id + name, 0);
        for (int i = 0; i < 1; i++)
            PlayerPrefs.SetInt(_id + name + i, temp[i]);
    }

    public override void PopList(string name, List<int> list)
    {
        // Unlike the three-slot area, this clears _list and both keys unconditionally, ignoring
        // the list argument.
        _list.Clear();
        PlayerPrefs.DeleteKey(_id + name);
        for (int j = 0; j < 1; j++)
            PlayerPrefs.DeleteKey(_id + name + j);
    }

    public override void SpawnRecipeVeg(string name)
    {
        if (transform.childCount > 0)
        {
            // The old child is destroyed immediately, so only the newly spawned object remains
            // under this transform.
            GameObject.DestroyImmediate(transform.GetChild(0).gameObject);
        }
        List<int> temp = new List<int>() { 0};
        _list.Add(name, temp);
        SpawnObject(name, temp);
    }
}
