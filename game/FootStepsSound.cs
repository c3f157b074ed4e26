/*
 * Plays footstep clips on one AudioSource and turns that source on or off when the watched game
 * notifier event fires. Awake registers the handler and OnDestroy removes it.
 */
using UnityEngine;
using DraveTia;
using static DraveTia.Event.Notifier;

public class FootStepsSound : MonoBehaviour
{
    public bool fake = false;
    public AudioClip[] footsteps;
    public AudioSource aud;
    public void Awake()
    {
        GNotify.GAME.Watch("关闭所有声音", OpenAudio, false);
    }
    public void OnDestroy()
    {
        GNotify.GAME.Unwatch("关闭所有声音", OpenAudio);
    }
    public void PlayFootStep(int index)
    {
        if (fake)
            return;
        // A step that comes while a clip is still playing is dropped, not cut off or queued.
        if (aud.isPlaying)
            return;
        aud.clip = footsteps[index];
        aud.Play();
    }
    //关闭或打开声音音效声道
     public void OpenAudio(Args _data)
    {
        bool isOn = false;
        // The sender must be a numeric string: 0 disables this source and stops all audio, any
        // other number enables it, and a non-numeric value makes int.Parse throw.
        int value = int.Parse(_data.sender as string);
        if (value == 0)
        {
         
             isOn = false;
             AudioManager.StopAll();
        }
        else
        {
            isOn = true;
        }
        aud.enabled = isOn;
    }
}
