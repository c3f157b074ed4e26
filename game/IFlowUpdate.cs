/// <summary>
/// A flow that the container also calls every frame while it runs.
/// </summary>
public interface IFlowUpdate : IFlow
{
    void FlowUpdate();
}
