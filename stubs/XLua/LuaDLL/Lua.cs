// Stand-in of XLua's LuaDLL.Lua: the state functions that the generated bridges call, handed on to KeraLua (Lua 5.4).
using System;
using KeraLua;

namespace XLua.LuaDLL
{
    public static class Lua
    {
        static KeraLua.Lua S(IntPtr L) => KeraLua.Lua.FromIntPtr(L);

        // Pushes the error handler and then the function, and returns the handler's slot.
        public static int pcall_prepare(IntPtr L, int errRef, int funcRef)
        {
            var l = S(L);
            l.RawGetInteger(LuaRegistry.Index, errRef);
            l.RawGetInteger(LuaRegistry.Index, funcRef);
            return l.GetTop() - 1;
        }

        public static void lua_settop(IntPtr L, int top) => S(L).SetTop(top);
        public static void lua_pushnumber(IntPtr L, double n) => S(L).PushNumber(n);
        public static void xlua_pushinteger(IntPtr L, int n) => S(L).PushInteger(n);
        public static void xlua_pushuint(IntPtr L, uint n) => S(L).PushInteger(n);
        public static void lua_pushint64(IntPtr L, long n) => S(L).PushInteger(n);
        public static void lua_pushboolean(IntPtr L, bool b) => S(L).PushBoolean(b);

        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null) S(L).PushNil(); else S(L).PushString(s);
        }

        public static bool lua_toboolean(IntPtr L, int i) => S(L).ToBoolean(i);
        public static double lua_tonumber(IntPtr L, int i) => S(L).ToNumber(i);
        public static int xlua_tointeger(IntPtr L, int i) => (int)lua_toint64(L, i);
        public static uint xlua_touint(IntPtr L, int i) => (uint)lua_toint64(L, i);
        public static long lua_toint64(IntPtr L, int i) => S(L).IsInteger(i) ? S(L).ToInteger(i) : (long)S(L).ToNumber(i);
        public static string lua_tostring(IntPtr L, int i) => S(L).ToString(i, false);
    }
}
