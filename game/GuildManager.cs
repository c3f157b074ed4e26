/*
 * Shows a hint canvas when the player idles. While isBegin is set, TIME counts down from 5 s and
 * shows the canvas at zero. EndGuild hides the canvas, resets TIME and stops the countdown.
 */
using UnityEngine;

public class GuildManager : KSingleton<GuildManager>
{
    public GameObject _canvas;
    public float TIME = 5;

    public bool isBegin = false;

    public void Update()
    {
        if (isBegin)
        {
            TIME -= Time.deltaTime;
            if (TIME <= 0)
            {
                isBegin = false;
                ShowGuild();
                TIME = 5;    
            }
        }
    }
    public void ShowGuild()
    {
        _canvas.SetActive(true);
    }
    public void EndGuild()
    {
        _canvas.transform.position = new Vector3(0.008157f, 0.1699288f, 0.0156f);
        _canvas.SetActive(false);
        TIME = 5;
        isBegin = false;
    }
}
