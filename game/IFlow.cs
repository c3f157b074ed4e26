/// <summary>
/// One step of a FlowContainer: Execute starts it, the container polls Done, then calls CleanUp.
/// </summary>
public interface IFlow
{
    bool Done { get; }

    void Execute();

    void CleanUp();
}
