/*
 * Base class for steak steps. StartStep stores the controller, cast to
 * SteakCookingStageController, and sets stepStarted. Subclasses set StepCompleted, which the stage
 * controller polls to move on.
 */
using UnityEngine;

public abstract class SteakCookingStep : MonoBehaviour, ICommonStep
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _stepCompleted;
    public bool StepCompleted { get => _stepCompleted; protected set { _stepCompleted = value; } }

    protected SteakCookingStageController ctrl;
    protected bool stepStarted;

    public virtual void StartStep(object controller)
    {
        ctrl = controller as SteakCookingStageController;
        stepStarted = true;
    }

}
