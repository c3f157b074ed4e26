// Stand-in of XLua's LuaBase: a C# handle on a Lua value, kept in the registry of its LuaEnv.
using System;
using KeraLua;

namespace XLua
{
    public abstract class LuaBase : IDisposable
    {
        protected readonly int luaReference;
        protected readonly LuaEnv luaEnv;
        private bool disposed;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        public void Dispose()
        {
            lock (luaEnv.luaEnvLock)
            {
                if (disposed || luaEnv.rawL == IntPtr.Zero) return;
                disposed = true;
                KeraLua.Lua.FromIntPtr(luaEnv.rawL).Unref(LuaRegistry.Index, luaReference);
            }
        }
    }
}
