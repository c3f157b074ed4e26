/*
 * Holds counts and per-key integer lists as static fields, so every GData instance and any other
 * code share one copy, which starts at zero and empty.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class GData : MonoBehaviour
{
    public static int _cookiesCount = 0;
    public static int _chinaCount = 0;
    public static int _foreignCount = 0;

    /// <summary>
    /// Created once at type initialization and never replaced here.
    /// </summary>
    static Dictionary<string, List<int>> _cookiesList = new Dictionary<string, List<int>>();
    static Dictionary<string, List<int>> _chinaList = new Dictionary<string, List<int>>();
    static Dictionary<string, List<int>> _foreignList = new Dictionary<string, List<int>>();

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

}
