// Stand-in of XLua's [Hotfix] marker. It only steers XLua's code generator, so it has no effect at run time here.
namespace XLua
{
    public class HotfixAttribute : System.Attribute
    {
    }
}
