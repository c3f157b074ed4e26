/*
 * Each method lets C# code call the one Lua function held by luaReference with a fixed signature.
 * Every method takes the same steps while holding luaEnv.luaEnvLock. First pcall_prepare pushes
 * the error handler and the function and returns the handler's stack index. Then the arguments are
 * pushed left to right, PCall runs the function with a fixed count of arguments and results, any
 * result is read from the slot after the handler, and lua_settop trims the stack back to its
 * earlier height. The lock stops calls from different threads from mixing their pushes on the one
 * shared Lua stack.
 */
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// This one passes no arguments and takes no results. If errFunc is 5, the handler sits at
        /// slot 5 and the function at slot 6, and lua_settop(L, 4) drops both, so the caller's
        /// stack is left as it was.
        /// </summary>
        public void __Gen_Delegate_Imp8()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                PCall(L, 0, 0, errFunc);
                // Using errFunc - 1 rather than errFunc also removes the error handler. Without
                // this step, every call would leave slots behind on the shared stack.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public bool __Gen_Delegate_Imp20(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // lua_toboolean follows Lua truth: only nil and false give false, so a Lua
                // function that returns 0 or an empty string yields true here.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                // The result is copied into a local before the trim, because the slot at errFunc +
                // 1 no longer exists after lua_settop.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp25(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public string __Gen_Delegate_Imp40(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, errFunc);
                // A Lua number result is turned into text by Lua's own conversion before it is
                // read as a string.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp44(object p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The bool goes straight through lua_pushboolean instead of the translator, so it
                // reaches Lua as a plain boolean.
                LuaDLL.Lua.lua_pushboolean(L, p1);
                PCall(L, 2, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public void __Gen_Delegate_Imp46(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public void __Gen_Delegate_Imp62(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                // The three arguments sit in order above the function, so p0 becomes the Lua
                // function's first parameter.
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public string __Gen_Delegate_Imp63(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public bool __Gen_Delegate_Imp75(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // PCall replaces the function and both arguments with the single result. That is
                // why every variant reads at errFunc + 1, whatever its argument count.
                PCall(L, 2, 1, errFunc);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp149(object p0, UnityEngine.Purchasing.InitializationFailureReason p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The enum argument goes through the translator's Push overload for that type
                // instead of PushAny.
                translator.Push(L, p1);
                PCall(L, 2, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public void __Gen_Delegate_Imp150(object p0, object p1, UnityEngine.Purchasing.PurchaseFailureReason p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
    }
}
