/// <summary>
/// tip种类（TipDictionary）
/// </summary>
public enum TipEnum
{
}
