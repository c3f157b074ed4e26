// Stand-in of XLua's LuaException: a Lua error raised back in C#.
namespace XLua
{
    public class LuaException : System.Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }
}
