/// <summary>
/// BaseData subclass whose load and save overrides do nothing.
/// </summary>
public class GGameManager : BaseData
{

    protected override void OnLoadData()
    {
    }

    public override void SaveData()
    {

    }
}
