using UnityEngine;

/// <summary>
/// Step prefab base: StartStep keeps the stage controller, and the step sets StepCompleted when done.
/// </summary>
public abstract class CommonStepBase : MonoBehaviour, ICommonStep
{
    protected object controller;

    public bool StepCompleted { get; protected set; }

    public virtual void StartStep(object controller)
    {
        this.controller = controller;
    }
}
