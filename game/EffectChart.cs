/*
 * Subscribes to the "特效" game event on Awake. For each entry whose name matches the event's sender
 * string, it restarts that entry's effect object.
 */
using static DraveTia.Event.Notifier;
using UnityEngine;

public class EffectChart : MonoBehaviour
{
    [Tooltip("特效索引")]
    public Effects[] effect;


    private void Awake()
    {
        GNotify.GAME.Watch("特效", PlayEffects, false);
    }

    public void SBBB()
    {
        
    }
    
    public void PlayEffects(Args data)
    {
        var name=data.sender as string;
        foreach (var t in effect)
        {
            if (t.name.ToString() == name)
            {
                if (t.effectGameObject.gameObject == null)
                {
                    return;
                }
                // Switching the object off first means an effect that is already active re-runs
                // its enable logic and plays again.
                t.effectGameObject.SetActive(false);
                t.effectGameObject.SetActive(true);
            }
               
        }
    }
}
