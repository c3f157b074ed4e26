/*
 * Silences or restores all audio at once: every AudioSource Unity has loaded, inactive ones
 * included, gets volume 0 or 1, and BBAudio's mute-all flag is set to match.
 */
#pragma warning disable 612
using UnityEngine;
using Talmenix.Product;

public class AudioHelper
{
    public static void PauseAll()
    {
        foreach (var source in Resources.FindObjectsOfTypeAll(typeof(AudioSource)))
        {
            ((AudioSource)source).volume = 0;
        }
        BBAudio.SetMuteAll(true, true);
    }

    public static void UnPauseAll(bool manual=true)
    {
        // Volume goes back to 1, not to whatever level a source had before PauseAll.
        foreach (var source in Resources.FindObjectsOfTypeAll(typeof(AudioSource)))
        {
            ((AudioSource) source).volume = 1;
        }
        BBAudio.SetMuteAll(false, true);
    }
}
