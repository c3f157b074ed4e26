/*
 * Waits a set number of seconds: Execute starts the countdown, and each FlowUpdate subtracts frame
 * time until it reaches zero and marks the flow done.
 */
using UnityEngine;

public class SleepFlow : IFlowUpdate
{
    float targetTime;
    float timeLeft;

    public bool Done { get; private set; }
    public string Name { get; set; }

    public SleepFlow(float time)
    {
        targetTime = time;
        Name = GetType().Name;
    }

    public void CleanUp()
    {
    }
    public void Execute()
    {
        timeLeft = targetTime;
    }

    public void FlowUpdate()
    {
        if (timeLeft > 0)
            timeLeft -= Time.deltaTime;

        if (timeLeft <= 0)
            Done = true;
    }
}
