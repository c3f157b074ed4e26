/*
 * Hides a target object, then shows it once a countdown ends after StartTour; Suppress hides it
 * and restarts counting from activateDelay, and StopTour hides it and halts counting.
 */
using UnityEngine;
using XLua;

public class TourObj : MonoBehaviour
{
    public GameObject targetObj;
    public float activateDelay;
    public float initDelay;
    private float currentTime;
    private bool started;

    private void Awake()
    {
        this.targetObj.SetActive(false);
    }

    public void StartTour()
    {
        this.started = true;
        // The small extra keeps the timer above zero when initDelay is 0, so Update still reaches
        // the activation.
        this.currentTime = this.initDelay + 0.001f;
    }

    public void StopTour()
    {
        this.started = false;
        this.targetObj.SetActive(false);
    }

    public void Suppress()
    {
        this.targetObj.SetActive(false);
        this.currentTime = this.activateDelay;
    }

    private void Update()
    {
        if (this.started)
        {
            // The countdown is spent at zero or below, so activation happens once per countdown.
            if (this.currentTime > 0f)
            {
                this.currentTime -= Time.deltaTime;
                if (this.currentTime <= 0f)
                {
                    this.targetObj.SetActive(true);
                }
            }
        }
    }
}
