namespace Talmenix.Uno
{
    // Named only in XLua bridge signatures.
    public static class ColorUtil
    {
        public enum Format
        {
        }
    }
}
