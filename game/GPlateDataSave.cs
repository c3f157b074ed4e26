/*
 * Keeps three lists of dish entries (tianpin, zhongguocai, waiguocai) in PlayerPrefs across
 * disable and enable. Each list's length is stored under the type name, and each entry under its
 * configured name plus index plus type name, with Chinese dishes adding a slot number 0 to 2.
 * Loading reads and deletes those keys into the static lists; saving renumbers entries from 0,
 * rewrites entries and counts, copies Chinese entries into message.dishes, then clears the lists.
 */
using DraveTia;
using System.Collections.Generic;
using UnityEngine;

public class GPlateDataSave : MonoBehaviour, IData
{
    #region Cache

    /// <summary>
    /// Counts and lists are static, so every instance of this component shares them.
    /// </summary>
    public static int _cookiesCount = 0;
    public static int _chinaCount = 0;
    public static int _foreignCount = 0;
    public static List<Data> _cookiesList = new List<Data>();
    public static List<Data> _chinaList = new List<Data>();
    public static List<Data> _foreignList = new List<Data>();
    #endregion

    public void AddChinaVeg()
    {

    }

    public void AddForeignVeg()
    {

    }

    public void AddCookiesVeg()
    {

    }

    public void RemoveCookies()
    {

    }

    public void RemoveForeign()
    {

    }

    public void RemoveChina()
    {

    }

    #region 数据保存

    public Message message;

    private bool _started;

    public void PreInitial()
    {
        // A missing count key is created as 0 and the static count is left as it is; an existing
        // key sets how many indices the load loops scan.
        if (!PlayerPrefs.HasKey(VegType.tianpin.ToString()))
        {
            PlayerPrefs.SetInt(VegType.tianpin.ToString(), 0);
        }
        else
        {
            _cookiesCount = PlayerPrefs.GetInt(VegType.tianpin.ToString());
        }

        if (!PlayerPrefs.HasKey(VegType.zhongguocai.ToString()))
        {
            PlayerPrefs.SetInt(VegType.zhongguocai.ToString(), 0);
        }
        else
        {
            _chinaCount = PlayerPrefs.GetInt(VegType.zhongguocai.ToString());
        }

        if (!PlayerPrefs.HasKey(VegType.waiguocai.ToString()))
        {
            PlayerPrefs.SetInt(VegType.waiguocai.ToString(), 0);
        }
        else
        {
            _foreignCount = PlayerPrefs.GetInt(VegType.waiguocai.ToString());
        }
    }

    public void OnLoadBaseData()
    {
        PreInitial();

        message.dishes.Clear();

        // For each saved index every configured name is tried, and each name whose key exists adds
        // a one-value entry; e.g. name A at index 0 reads key A0tianpin.
        for (int i = 0; i < _cookiesCount; i++)
        {
            foreach (string name in KeyConfigureManager.Instance.GetTypeName(0))
            {
                if (PlayerPrefs.HasKey(name + i.ToString() + VegType.tianpin.ToString()))
                {
                    var temp = new List<int>();
                    var value = PlayerPrefs.GetInt(name + i.ToString() + VegType.tianpin.ToString());
                    temp.Add(value);

                    // The entry's key is the configured name that matched, so saving writes under
                    // the same name that loading looks for.
                    _cookiesList.Add(new Data() { Key = name, Value = temp });
                    // Keys are deleted once read, so after loading only what the next save writes
                    // remains.
                    PlayerPrefs.DeleteKey(name + i.ToString() + VegType.tianpin.ToString());
                }
            }
        }

        for (int i = 0; i < _chinaCount; i++)
        {
            foreach (string name in KeyConfigureManager.Instance.GetTypeName(1))
            {
                // One list gathers up to three slot values for a Chinese dish and is added as a
                // single entry.
                var temp = new List<int>();

                // Slots are read independently, so a missing slot is skipped and the entry can end
                // up with fewer than three values.
                for (int j = 0; j < 3; j++)
                {
                    if (PlayerPrefs.HasKey(name + i.ToString() + VegType.zhongguocai.ToString() + j))
                    {
                        var value = PlayerPrefs.GetInt(name + i.ToString() + VegType.zhongguocai.ToString() + j);
                        temp.Add(value);

                        PlayerPrefs.DeleteKey(name + i.ToString() + VegType.zhongguocai.ToString() + j);
                    }
                }

                if (temp.Count > 0)
                {
                    _chinaList.Add(new Data() { Key = name, Value = temp });
                }
            }
        }


        for (int i = 0; i < _foreignCount; i++)
        {
            foreach (string name in KeyConfigureManager.Instance.GetTypeName(2))
            {
                if (PlayerPrefs.HasKey(name + i.ToString() + VegType.waiguocai.ToString()))
                {
                    var temp = new List<int>();
                    var value = PlayerPrefs.GetInt(name + i.ToString() + VegType.waiguocai.ToString());
                    temp.Add(value);

                    _foreignList.Add(new Data() { Key = name, Value = temp });
                    PlayerPrefs.DeleteKey(name + i.ToString() + VegType.waiguocai.ToString());
                }
            }
        }
    }

    /// <summary>
    /// Indices restart at 0 for each type and follow list order, matching the keys OnLoadBaseData
    /// scans for with the counts OnSaveBaseData stores.
    /// </summary>
    public void PreEndDeal()
    {
        var cookie = 0;
        var chinaFood = 0;
        var foreignFood = 0;

        foreach (var item in _cookiesList)
        {
            var temp = new List<int>();
            temp = item.Value;

            PlayerPrefs.SetInt(item.Key + cookie.ToString() + VegType.tianpin.ToString(), temp[0]);
            cookie++;
        }

        foreach (var item in _chinaList)
        {
            var temp = new List<int>();
            temp = item.Value;

            // Each Chinese entry needs at least three values here, since temp[i] is read for i 0
            // to 2; e.g. A at position 1 writes A1zhongguocai0 through A1zhongguocai2.
            for (int i = 0; i < 3; i++)
            {
                PlayerPrefs.SetInt(item.Key + chinaFood.ToString() + VegType.zhongguocai.ToString() + i, temp[i]);
            }

            // Only Chinese entries reach message.dishes, which OnLoadBaseData cleared.
            message.dishes.Add(new Data() { Key = item.Key, Value = temp });
            chinaFood++;
        }

        foreach (var item in _foreignList)
        {
            var temp = new List<int>();
            temp = item.Value;
            PlayerPrefs.SetInt(item.Key + foreignFood.ToString() + VegType.waiguocai.ToString(), temp[0]);
            foreignFood++;
        }
    }

    public void OnSaveBaseData()
    {
        PreEndDeal();
        // Stored counts equal the list lengths and bound the next load's index loops.
        PlayerPrefs.SetInt(VegType.tianpin.ToString(), _cookiesList.Count);
        PlayerPrefs.SetInt(VegType.zhongguocai.ToString(), _chinaList.Count);
        PlayerPrefs.SetInt(VegType.waiguocai.ToString(), _foreignList.Count);


        // Loading appends to these static lists without clearing them, so without this a reload
        // would add duplicate entries.
        _cookiesList.Clear();
        _chinaList.Clear();
        _foreignList.Clear();
    }

    protected void Start()
    {
        OnLoadBaseData();
        _started = true;
    }

    protected void OnEnable()
    {
        // Unity calls OnEnable before Start, so the first load is left to Start and the flag only
        // lets later re-enables reload.
        if (_started)
        {
            OnLoadBaseData();
        }
    }

    protected void OnDisable()
    {
        // Saving on disable pairs with the reload in OnEnable, so PlayerPrefs hold the lists while
        // the object is inactive.
        OnSaveBaseData();
    }

    #endregion
}
