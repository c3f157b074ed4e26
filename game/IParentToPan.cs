/// <summary>
/// Marks a stir-fry step that is put under the pan.
/// </summary>
public interface IParentToPan
{
}
