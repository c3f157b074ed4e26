namespace Talmenix.Uno
{
    // Named only in XLua bridge/binder signatures (the bridge's CalroVanObject is this type).
    public class BBJsonObject
    {
    }
}
