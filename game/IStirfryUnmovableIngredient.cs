/// <summary>
/// A stir-fry ingredient that is told to start cooking.
/// </summary>
public interface IStirfryUnmovableIngredient
{
    void StartCooking();
}
