using UnityEngine;

/// <summary>
/// A easy wrapper for easy execution.
/// However, extra things to keep in mind before using
/// 1. Attach this on a gameobject
/// 2. On Execute you have to do something, if devs doesn't understand then it will not work and move on
/// In Python, Ruby and other languages, there are some other syntax. therfore, in theinterator on MoveNext() if it returns
/// false then it is understood that it has completed.
/// If an IMonoFlow object has no asynchronous method, it will complete from the next update cycle
/// At its first call, it was not possible to stop at the point where it was declared as completed in the next MoveNext() cycle
/// Hence, a new syntax needs to be added which will make sure that it is finished within the
/// current update cycle.
/// </summary>
public abstract class MonoFlow : MonoBehaviour, IFlow
{
    public string debugName;

    /// <summary>
    /// Subclasses set this to true to finish. CleanUp resets it so the component can run again.
    /// </summary>
    public bool Done { get; protected set; }
    public string Name => debugName;

    public abstract void Execute();
    public virtual void CleanUp()
    {
        Done = false;
    }

    protected virtual void Awake()
    {
        // Subclasses overriding Awake must call base.Awake, or Name keeps an empty debugName.
        if (string.IsNullOrEmpty(debugName))
            debugName = GetType().Name;
    }
}
