/*
 * Maps string keys to effect objects. Play restarts every object with a matching key, Stop(key)
 * hides the matching active ones, and Stop() hides all of them and sets isDisable.
 */
using UnityEngine;
[System.Serializable]
public class Dress
{
    public string key;
    public GameObject obj;

}
public class EffectPlay : MonoBehaviour
{
    public bool isDisable;
    public Dress[] effects;
    public void Play(string key)
    {
        foreach (var a in effects)
        {
            if (a.key == key && a.obj)
            {
                // Deactivating an active object first makes the following SetActive(true) fire its
                // enable handlers again, which replays the effect.
                if (a.obj.activeSelf)
                {
                    a.obj.SetActive(false);
                }

                a.obj.SetActive(true);
            }
        }
    }

    public void Stop(string key)
    {
        foreach (var a in effects)
        {
            if (a.key == key && a.obj && a.obj.activeSelf)
            {
                a.obj.SetActive(false);
            }
        }
    }
    public void Stop()
    {
        isDisable = true;
        foreach (var a in effects)
        {
            a.obj.SetActive(false);
        }
    }
}
