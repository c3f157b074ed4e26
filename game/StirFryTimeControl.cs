using UnityEngine;
/// <summary>
/// Stir fry time control.
/// </summary>
public class StirFryTimeControl : MonoBehaviour
{
    /// <summary>
    /// The target time.
    /// </summary>
    public float targetTime;
    /// <summary>
    /// Gets the current time.
    /// </summary>
    /// <value>The current time.</value>
    public float currentTime { get; private set; }
    /// <summary>
    /// Gets a value indicating whether this instance is running.
    /// </summary>
    /// <value><c>true</c> if this instance is running; otherwise, <c>false</c>.</value>
    public bool isRunning { get; private set; }
    /// <summary>
    /// Gets or sets a value indicating whether this instance is fire on.
    /// </summary>
    /// <value><c>true</c> if this instance is fire on; otherwise, <c>false</c>.</value>
    public bool isFireOn { get; set; }
    /// <summary>
    /// Pause this instance.
    /// </summary>
    public void Pause()
    {
        // Keeps currentTime, so Resume continues from where it paused.
        this.StopTimer();
    }
    /// <summary>
    /// Resume this instance.
    /// </summary>
    public void Resume()
    {
        // Unlike StartTimer, this does not reset currentTime.
        this.isRunning = true;
    }
    /// <summary>
    /// Starts the timer.
    /// </summary>
    public void StartTimer()
    {
        this.isRunning = true;
        this.currentTime = 0;
    }
    /// <summary>
    /// Stops the timer.
    /// </summary>
    public void StopTimer()
    {
        this.isRunning = false;
    }
    /// <summary>
    /// Update method is called once per frame.
    /// </summary>
    private void Update()
    {
        // Time advances only while running and with the fire on; turning the fire off freezes
        // progress without stopping the timer.
        if (!this.isRunning || !this.isFireOn)
        {
            return;
        }
        // Uses scaled time, so Time.timeScale changes the speed of cooking.
        this.currentTime += Time.deltaTime;
    }
}
