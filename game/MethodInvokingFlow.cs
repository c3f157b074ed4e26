using System;

/// <summary>
/// A simple flow class that takes only one function to execute once when it is executed
/// and another function to check if it is done
/// useful to implement simple flow logic
/// OOP paradigm tells that this is not a good solution, however, this is
/// A dynamic object creation using flow. More close to the way Dynamo-BIM does it
/// </summary>
public class MethodInvokingFlow : IFlow
{
    public string debugName;

    private Func<bool> isDoneMethod;
    private Action onExecuteMethod;

    public MethodInvokingFlow(Action onExecute, Func<bool> isDone, string debugName = null)
    {
        this.onExecuteMethod = onExecute;
        this.isDoneMethod = isDone;
        this.debugName = debugName;
    }

    /// <summary>
    /// False when no isDone was given or after CleanUp has cleared it.
    /// </summary>
    public bool Done => isDoneMethod?.Invoke() ?? false;
    public string Name => string.IsNullOrEmpty(debugName) ? GetType().Name : debugName;

    /// <summary>
    /// After this, Execute throws NullReferenceException, as it does when onExecute was null from
    /// the start.
    /// </summary>
    public void CleanUp()
    {
        isDoneMethod = null;
        onExecuteMethod = null;
    }
    public void Execute()
    {
        onExecuteMethod.Invoke();
    }
}
