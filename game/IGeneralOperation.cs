/// <summary>
/// An operation that is started, then polled through OperationCompleted until done.
/// </summary>
public interface IGeneralOperation
{
    void StartOperation();

    bool OperationCompleted { get; }
}
