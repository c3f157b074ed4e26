/*
 * Stir-fry food that runs its steps and reports completion by callback or event.
 */
using System;

public interface IStirFryDragFood
{
    event EventHandler OnComplete;

    void StartSteps(Action onComplete);
}
