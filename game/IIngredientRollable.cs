/// <summary>
/// An ingredient that can be told to roll.
/// </summary>
public interface IIngredientRollable
{
    void Roll();
}
