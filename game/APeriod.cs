/*
 * Base for timed components: Update subtracts frame time from LifeTime and calls Exit at zero or
 * below.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public abstract class APeriod : MonoBehaviour
{
    float life;
    public float LifeTime
    {
        get { return life; }
        set { life = value; }
    }
    public float delayTime;
    public Action _complete;
    public abstract void Begin(string[] name = null);
    protected virtual void Update()
    {
        life -= Time.deltaTime;
        // Stays true on later frames, so Exit is called again each frame after.
        if (life <= 0)
            Exit();
    }
    public abstract void Exit();
}
