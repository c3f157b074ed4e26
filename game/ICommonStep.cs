/// <summary>
/// A step started with an untyped controller, then polled for completion.
/// </summary>
public interface ICommonStep
{
    void StartStep(object controller);

    bool StepCompleted { get; }
}
