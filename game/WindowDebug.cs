/*
 * Sends every message to the Unity console and, in debug builds or the editor, also draws the
 * latest seven as red text in the lower half of the screen, so they show on a device. Print
 * creates a WindowDebug object on first use when no instance exists; Awake sets the text style and
 * keeps the object across scene loads.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
// 主要作用，在手机上也可以看到打印的数据

public class WindowDebug : KSingleton<WindowDebug>
{
    private string m_debug;
    private List<string> m_debugList;
    protected override void Awake()
    {
        gs = new GUIStyle();
        gs.normal.textColor = Color.red;
        gs.alignment = TextAnchor.LowerCenter;
        gs.fontSize = 30;

        base.Awake();

        DontDestroyOnLoad(gameObject);
    }

    private static int m_count = 0;
    public static void Print(string  s)
    {
        WindowDebug debug;
        if (KSingleton<WindowDebug>.Instance==null)
        {
          var go=  new GameObject("WindowDebug");
            // AddComponent runs Awake at once, so the style is ready before PrintInfo.
            debug = go.AddComponent<WindowDebug>();
        }
        else
        {
            debug = KSingleton<WindowDebug>.Instance;
        }
        debug.PrintInfo(s);
    }

    public void PrintInfo(string s)
    {
        Debug.Log(s);
       
        if (Talmenix.Uno.BasicEntry.Ins.IsDebugBuild() || Application.isEditor)
        {//正式版不显示
            if (m_debugList == null)
                m_debugList = new List<string>();
            
            // At seven entries the oldest is dropped before adding, so at most seven are kept.
            if (m_debugList.Count > 6)
                m_debugList.RemoveAt(0);

            m_debugList.Add(s);

            // The shown text is rebuilt from the whole list on each message.
            m_debug = string.Empty;
            for (int i = 0; i < m_debugList.Count; i++)
            {
                m_debug += m_debugList[i] + "\n";
            }
        }
    }

    GUIStyle gs;
    void OnGUI()
    {
        // On a 1920-high screen the rectangle starts at 945 and is 975 tall, reaching the bottom
        // where the text is anchored.
        GUI.Label(new Rect(0,  Screen.height * 0.5f - 15, Screen.width, Screen.height * 0.5f + 15), m_debug, gs);
    }
}
