// Stand-in of the non-generated part of XLua's DelegateBridge: its constructor, PCall, and the call that
// typed delegates over a Lua function go through (the generated __Gen_Delegate_Imp methods are in game/XLua).
using System;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public DelegateBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        public void PCall(IntPtr L, int nArgs, int nResults, int errFunc)
        {
            if (KeraLua.Lua.FromIntPtr(L).PCall(nArgs, nResults, errFunc) != KeraLua.LuaStatus.OK)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
        }

        public object InvokeLua(Type ret, object[] args)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                foreach (object a in args) luaEnv.translator.PushAny(L, a);
                PCall(L, args.Length, 1, errFunc);
                object r = ret == typeof(void) ? null : luaEnv.translator.GetObject(L, errFunc + 1, ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return r == null && ret.IsValueType && ret != typeof(void) ? Activator.CreateInstance(ret) : r;
            }
        }
    }
}
