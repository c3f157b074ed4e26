/*
 * Runs one action synchronously when executed and reports done at once, so a container advances on
 * its next update check.
 */
using System;

public class SimpleFunctionFlow : IFlow
{
    public bool Done { get; private set; }
    public string Name { get; set; }
    Action fn;

    public SimpleFunctionFlow(Action fn)
    {
        this.fn = fn;
        Name = GetType().Name;
    }

    public void CleanUp()
    {
        fn = null;
    }
    public void Execute()
    {
        fn?.Invoke();
        Done = true;
    }
}
