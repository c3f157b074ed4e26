using System;

/// <summary>
/// A stir-fry step: StartSteps is called once, and the step calls onComplete once when it is done.
/// </summary>
public interface IstirFryInterface
{
    void StartSteps(Action onComplete);
}
