/// <summary>
/// Boiling-stage ingredient callbacks for placing with its controller, stirring and drying.
/// </summary>
public interface IBoilingDetailedIngredient
{
    void OnPlace(BoilingStageController controller);

    void OnStir();

    void OnDry();
}
