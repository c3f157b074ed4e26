namespace Talmenix.Uno
{
    // Named only in XLua bridge/binder signatures.
    public class BBJsonObject
    {
    }
}
