namespace Talmenix.Uno
{
    // Named only in XLua bridge signatures.
    public enum LogLevel
    {
    }
}
