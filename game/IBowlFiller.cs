/// <summary>
/// Something that is handed the IBowl it works with.
/// </summary>
public interface IBowlFiller
{
    void SetBowl(IBowl bowl);
}
