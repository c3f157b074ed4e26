/*
 * Carries a progress fraction to subscribers of a Progress event.
 */
using System;

public class ProgressEventArgs : EventArgs
{
    // 0 到 1
    public float progress;

    public ProgressEventArgs(float progress)
    {
        this.progress = progress;
    }
}
