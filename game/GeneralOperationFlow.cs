/// <summary>
/// Converts IGeneralOperation to IFlow.
/// </summary>
public class GeneralOperationFlow : IFlow
{
    /// <summary>
    /// Completion is read live from the wrapped operation on every query, so this flow never stores
    /// its own done state.
    /// </summary>
    private IGeneralOperation igo;

    public GeneralOperationFlow(IGeneralOperation igo)
    {
        this.igo = igo;
        Name = GetType().Name;
    }

    public bool Done
    {
        get { return igo.OperationCompleted; }
    }
    public string Name { get; set; }

    public void CleanUp() { }
    public void Execute()
    {
        igo.StartOperation();
    }
}
