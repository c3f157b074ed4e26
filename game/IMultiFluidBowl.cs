/// <summary>
/// Lets a bowl select one of its surfaces by index.
/// </summary>
public interface IMultiFluidBowl
{
    void SelectSurface(int index);
}
