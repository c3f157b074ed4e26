/// <summary>
/// Starts a merge and exposes its progress as a float.
/// </summary>
public interface IIngredientMerger
{
    float Progress { get; }

    void StartMerge();
}
