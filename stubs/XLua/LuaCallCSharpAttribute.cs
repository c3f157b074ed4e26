// Stand-in of XLua's [LuaCallCSharp] marker. It only steers XLua's code generator, so it has no effect at run time here.
namespace XLua
{
    public class LuaCallCSharpAttribute : System.Attribute
    {
    }
}
