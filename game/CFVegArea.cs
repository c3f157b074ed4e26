/*
 * Keeps at most one chosen entry for this area in PlayerPrefs. The entry is stored as a base key
 * _id+name and three slot ints under _id+name+0, +1 and +2. OnLoadBaseData restores the first
 * stored name from GetTypeName(1) into _list and spawns it. Insert replaces the stored entry and
 * pushes the previous one into DataMessage._chinaList. PopList writes new slot values and drops
 * the entry once all three slots are moved.
 */
using System.Collections.Generic;
using UnityEngine;

public class CFVegArea : AbstractBase
{
    protected override void OnLoadBaseData()
    {
        List<string> temp = new List<string>();
        temp = KSingleton<KeyConfigureManager>.Instance.GetTypeName(1);
        foreach (var item in temp)
        {
            // The break after the first match means only one stored name is loaded, even if
            // several have keys.
            if (PlayerPrefs.HasKey(_id + item))
            {
                List<int> tempList = new List<int>();
                for (int i = 0; i < 3; i++)
                {     
                    // A missing slot key is skipped, so tempList can be shorter than three; for
                    // example, if only slots 0 and 2 exist it holds two values.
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
        // Any keys already stored for the incoming name are cleared first, so the writes at the
        // end start from a fresh state.
        PlayerPrefs.DeleteKey(_id + name);
        for (int i = 0; i < 3; i++)
            PlayerPrefs.DeleteKey(_id + name + i);
        // A spawned child means an entry is held. Because of the break, only the first _list entry
        // is taken out of PlayerPrefs, copied with its slot values into _chinaList and removed
        // from matchList.
        if (transform.childCount > 0)
        {
            foreach (var key in _list)
            {
                PlayerPrefs.DeleteKey(_id + key.Key);
                for (int j = 0; j < 3; j++)
                    PlayerPrefs.DeleteKey(_id + key.Key + j);
                DataMessage._chinaList.Add(new Data { Key = key.Key, Value = key.Value });
                XmlOperator.creatXmlChina();
                GlobalIns.matchList.RemoveName(key.Key);
                break;
            }
            _list.Clear();
        }
        else
        {
        }
        // A new entry starts with each slot equal to its index (0, 1, 2), which is the state
        // PopList counts differences against.
        List<int> temp = new List<int>() { 0, 1, 2 };
        PlayerPrefs.SetInt(_id + name, 0);
        for (int i = 0; i < 3; i++)
            PlayerPrefs.SetInt(_id + name + i, temp[i]);
    }

    public override void SpawnRecipeVeg(string name)
    {
        if (transform.childCount > 0)
        {
            // DestroyImmediate removes the old child at once rather than at frame end, before the
            // new object is spawned.
            GameObject.DestroyImmediate(transform.GetChild(0).gameObject);
        }
        List<int> temp = new List<int>() { 0, 1, 2 };
        _list.Add(name, temp);
        SpawnObject(name, temp);
    }

    public override void PopList(string name, List<int> list)
    {
        // i counts slots whose value differs from their index, and every slot is saved either way.
        // For example, {2,0,1} gives i=3 and deletes the entry, while {0,2,1} gives i=2 and keeps
        // it. list needs at least three elements.
        int i = 0;
        _list[name] = list;
        for (int j = 0; j < 3; j++)
        {
            if (list[j] != j)
                i++;
            PlayerPrefs.SetInt(_id + name + j, list[j]);
        }
        if (i >= 3)
        {
            PlayerPrefs.DeleteKey(_id + name);
            for (int j = 0; j < 3; j++)
                PlayerPrefs.DeleteKey(_id + name + j);
            Debug.Log("deletetrue");
            _list.Clear();
        }
    }
}
