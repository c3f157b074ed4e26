/*
 * A condiment whose dragging can be toggled and that reports completion.
 */
using System;

public interface ICondiment
{
    event EventHandler OnComplete;

    bool CanDrag { get; set; }
}
