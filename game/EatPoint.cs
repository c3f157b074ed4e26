/*
 * An APeriod that, once begun with a dish name, finds its own id in the shared FoodTimeMessage.
 * After delayTime it spawns the matching food under itself, and later hides that food's first
 * child. LifeTime is set to cover delay plus life. WriteToConfigure must run before Begin.
 * OnEnable and OnDisable save and restore LifeTime, so a value set by Begin does not carry over.
 * Exit destroys the spawned children and deactivates the object.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class EatPoint : APeriod
{
    public int id;
    private FoodTimeMessage foodMessage; 
    public float storeLfe;

    public void OnEnable()
    {
        storeLfe = LifeTime;
    }

    public void OnDisable()
    {
        LifeTime = storeLfe;
    }

    public override void Begin(string[] s)
    {
        ReadMessageLoad(s);
    }

    public void WriteToConfigure(FoodTimeMessage foodMessage)
    {
        this.foodMessage = foodMessage;
    }

    public void ReadMessageLoad(string[] s)
    {
        foreach (var a in foodMessage.message)
        {
            if (a.id == id)
            {
                
                // Timings come from foodMessage.time indexed by id, so id must also be a valid
                // index into that array.
                foreach (var vg in a.mes)
                {
                    if (vg.name.ToString() == s[0])
                    {
                        
                        this.InvokeWaitForSeconds(() =>
                        {
                            
                            GameObject food = Object.Instantiate<GameObject>(vg.veg.Obj);
                            food.transform.parent = transform;
                            food.transform.localPosition = vg.veg.POS;
                            food.transform.localEulerAngles = vg.veg.Rotation;
                            this.InvokeWaitForSeconds(() =>
                            {
                                // eatTime is counted from the moment of spawning, because this
                                // timer is only scheduled inside the delayed callback.
                                food.transform.GetChild(0).gameObject.SetActive(false);
                            }, foodMessage.time[id].eatTime);

                            
                        }, foodMessage.time[id].delayTime);
                        // For example, a delay of 2 and a life of 5 gives a LifeTime of 7.
                        LifeTime=foodMessage.time[id].delayTime+ foodMessage.time[id].lifeTime;
                        return;
                    }
                }
            }
        }
    }

    public override void Exit()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            Destroy(transform.GetChild(i).gameObject);
        }

        gameObject.SetActive(false);
    }
}
