/*
 * Adapts Lua functions to fixed C# signatures. Each method takes the shared Lua state under
 * luaEnv.luaEnvLock, pushes the error handler and the referenced Lua function, converts its C#
 * arguments onto the Lua stack, runs a protected call and converts at most one return value back.
 * All of them keep the same stack discipline. The error handler's index errFunc anchors the frame,
 * the function and its arguments sit above it, the first result is read at errFunc + 1, and
 * lua_settop(L, errFunc - 1) drops the whole frame before the lock is released. The methods differ
 * only in how many values go in and out, and in which translator or raw LuaDLL call converts each
 * one.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using XLua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with no arguments and asks for one result, which is converted to
        /// the declared interface return type through the translator.
        /// </summary>
        public Talmenix.Uno.ILocalization __Gen_Delegate_Imp620()
        {
            // The lock is held across the whole push, call, read and reset sequence, so no other
            // thread can interleave its own pushes on this Lua stack between pcall_prepare and
            // lua_settop.
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                // pcall_prepare places the error handler from errorFuncRef and then the function
                // from luaReference on the stack, and returns the handler's index. Every later
                // index here is counted from it: if the stack already held 3 values, errFunc is 4,
                // the function sits at 5, and the final reset returns the stack to exactly 3
                // values.
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                
                // The translator is needed here only to convert the result, because no arguments
                // are pushed.
                ObjectTranslator translator = luaEnv.translator;
                // With zero arguments and one result, Lua replaces the function by its single
                // return value, which therefore lands at errFunc + 1. If the function returns
                // nothing, Lua pads the result to nil.
                PCall(L, 0, 1, errFunc);
                // GetObject converts the Lua value to the requested type and the cast narrows the
                // returned object. The read must come before lua_settop, which discards that slot.
                Talmenix.Uno.ILocalization __gen_ret = (Talmenix.Uno.ILocalization)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.ILocalization));
                
                
                
                
                // Pops the handler and the result together, leaving the stack as it was before
                // pcall_prepare. Without this, two slots would be left behind on every call.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Forwards a fixed first argument followed by a params-style array whose elements become
        /// separate Lua arguments rather than one table. No result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp621(object p0, object[] p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                // PushAny picks the conversion from each value's runtime type, since the static
                // type is only object.
                translator.PushAny(L, p0);
                if (p1 != null)
                {
                    // Elements are pushed in index order, so p1[0] becomes the Lua function's
                    // second parameter, p1[1] its third, and so on.
                    for (int __gen_i = 0; __gen_i < p1.Length; __gen_i++)
                    {
                        translator.PushAny(L, p1[__gen_i]);
                    }
                }
                // The count is 1 plus the array length: p1 = {a, b, c} gives four arguments, and a
                // null array contributes none. It must match the number of values pushed after the
                // function, or the call would treat the wrong slot as the function.
                PCall(L, 1 + (p1 == null ? 0 : p1.Length), 0, errFunc);
                
                
                
                
                // With zero results, only the error handler remains above errFunc - 1, and this
                // removes it.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same layout as the previous method with a typed value inserted second: p0, then p1, then
        /// each element of p2, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp622(object p0, Talmenix.Uno.LogLevel p1, object[] p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // This typed Push overload is chosen at compile time from the declared parameter
                // type, unlike PushAny.
                translator.Push(L, p1);
                if (p2 != null)
                {
                    for (int __gen_i = 0; __gen_i < p2.Length; __gen_i++)
                    {
                        translator.PushAny(L, p2[__gen_i]);
                    }
                }
                // For example, p2 with 2 elements gives 2 + 2 = 4 arguments: p0, p1, p2[0], p2[1].
                // A null p2 gives exactly two.
                PCall(L, 2 + (p2 == null ? 0 : p2.Length), 0, errFunc);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Parameterless call whose single result is converted to the declared UnoCfg type via
        /// GetObject. The read and reset follow the same order as in the first method.
        /// </summary>
        public Talmenix.Uno.UnoCfg __Gen_Delegate_Imp623()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                Talmenix.Uno.UnoCfg __gen_ret = (Talmenix.Uno.UnoCfg)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.UnoCfg));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Parameterless call whose single Lua result is converted to the IniParser IniData model
        /// through GetObject.
        /// </summary>
        public IniParser.Model.IniData __Gen_Delegate_Imp624()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                IniParser.Model.IniData __gen_ret = (IniParser.Model.IniData)translator.GetObject(L, errFunc + 1, typeof(IniParser.Model.IniData));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Parameterless call whose result is requested as the nested AppClass type. The translator
        /// receives that nested type object as the conversion target.
        /// </summary>
        public Talmenix.Uno.UnoCfg.AppClass __Gen_Delegate_Imp625()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                Talmenix.Uno.UnoCfg.AppClass __gen_ret = (Talmenix.Uno.UnoCfg.AppClass)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.UnoCfg.AppClass));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Parameterless, like the method above, with the nested ConfClass type as the conversion
        /// target.
        /// </summary>
        public Talmenix.Uno.UnoCfg.ConfClass __Gen_Delegate_Imp626()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                Talmenix.Uno.UnoCfg.ConfClass __gen_ret = (Talmenix.Uno.UnoCfg.ConfClass)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.UnoCfg.ConfClass));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument and one result. p0 sits right above the function, so PCall is told 1
        /// argument, and the result still appears at errFunc + 1 once the function and argument are
        /// consumed.
        /// </summary>
        public IniParser.Model.KeyDataCollection __Gen_Delegate_Imp627(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // Lua removes the function and its one argument and leaves one result in the
                // function's old slot.
                PCall(L, 1, 1, errFunc);
                IniParser.Model.KeyDataCollection __gen_ret = (IniParser.Model.KeyDataCollection)translator.GetObject(L, errFunc + 1, typeof(IniParser.Model.KeyDataCollection));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and asks the translator for the generic IList interface of UnoWindow
        /// rather than a concrete list class. The cast matches that interface.
        /// </summary>
        public System.Collections.Generic.IList<Talmenix.Uno.UnoWindow> __Gen_Delegate_Imp628(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                System.Collections.Generic.IList<Talmenix.Uno.UnoWindow> __gen_ret = (System.Collections.Generic.IList<Talmenix.Uno.UnoWindow>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.IList<Talmenix.Uno.UnoWindow>));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in and one object out, converted to a single UnoWindow. The frame layout
        /// matches the two methods before it.
        /// </summary>
        public Talmenix.Uno.UnoWindow __Gen_Delegate_Imp629(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                Talmenix.Uno.UnoWindow __gen_ret = (Talmenix.Uno.UnoWindow)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.UnoWindow));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call returning one BBJsonObject through GetObject and a cast.
        /// </summary>
        public Talmenix.Uno.BBJsonObject __Gen_Delegate_Imp630(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                Talmenix.Uno.BBJsonObject __gen_ret = (Talmenix.Uno.BBJsonObject)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.BBJsonObject));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// As the previous method, but the result is requested as an IList of BBJsonObject.
        /// </summary>
        public System.Collections.Generic.IList<Talmenix.Uno.BBJsonObject> __Gen_Delegate_Imp631(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                System.Collections.Generic.IList<Talmenix.Uno.BBJsonObject> __gen_ret = (System.Collections.Generic.IList<Talmenix.Uno.BBJsonObject>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.IList<Talmenix.Uno.BBJsonObject>));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Here the result is requested as a BBJsonObject array, so the translator is asked for the
        /// array type itself rather than a list interface.
        /// </summary>
        public Talmenix.Uno.BBJsonObject[] __Gen_Delegate_Imp632(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                Talmenix.Uno.BBJsonObject[] __gen_ret = (Talmenix.Uno.BBJsonObject[])translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.BBJsonObject[]));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The result is requested as a string-keyed IDictionary interface with BBJsonObject
        /// values.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, Talmenix.Uno.BBJsonObject> __Gen_Delegate_Imp633(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                System.Collections.Generic.IDictionary<string, Talmenix.Uno.BBJsonObject> __gen_ret = (System.Collections.Generic.IDictionary<string, Talmenix.Uno.BBJsonObject>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.IDictionary<string, Talmenix.Uno.BBJsonObject>));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two arguments: p0 through PushAny and p1 as a native Lua boolean. The result is fetched
        /// with typeof(object), so no cast follows, and the translator decides the C# form of
        /// whatever Lua returned.
        /// </summary>
        public object __Gen_Delegate_Imp634(object p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // lua_pushboolean stores the flag as a Lua boolean, so the Lua side sees plain
                // true or false.
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                PCall(L, 2, 1, errFunc);
                object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a char built from the Lua result read as an integer rather than through the
        /// translator. A Lua return of 65 becomes (char)65, which is 'A'.
        /// </summary>
        public char __Gen_Delegate_Imp635(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                // The integer read from the result slot is narrowed to char by the cast.
                char __gen_ret = (char)LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument. The result is converted to System.Text.Encoding through GetObject.
        /// </summary>
        public System.Text.Encoding __Gen_Delegate_Imp636(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                System.Text.Encoding __gen_ret = (System.Text.Encoding)translator.GetObject(L, errFunc + 1, typeof(System.Text.Encoding));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three object arguments, pushed in order p0, p1, p2, so the Lua function receives them as
        /// its first, second and third parameters.
        /// </summary>
        public uint __Gen_Delegate_Imp637(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                
                translator.PushAny(L, p1);
                
                
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, errFunc);
                // xlua_touint reads the value at errFunc + 1 directly as an unsigned 32-bit
                // integer, with no translator step.
                uint __gen_ret = LuaDLL.Lua.xlua_touint(L, errFunc + 1);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes p0 and then two ints as Lua integers, three arguments in total, and converts the
        /// result to a Unity Texture2D.
        /// </summary>
        public UnityEngine.Texture2D __Gen_Delegate_Imp638(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // Integers go straight onto the Lua stack without the translator. Push order is
                // the parameter order the Lua function sees.
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, errFunc);
                UnityEngine.Texture2D __gen_ret = (UnityEngine.Texture2D)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Texture2D));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five arguments of mixed kinds, each pushed with the call that matches its C# type:
        /// object, boolean, object, int, int.
        /// </summary>
        public void __Gen_Delegate_Imp639(object p0, bool p1, object p2, int p3, int p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                translator.PushAny(L, p2);
                
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                // The argument count 5 equals the five pushes. No result is requested, so the
                // reset below only removes the handler.
                PCall(L, 5, 0, errFunc);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Reads the result with the translator's typed out-parameter Get overload for the declared
        /// type, instead of GetObject plus a cast.
        /// </summary>
        public Talmenix.Uno.SimpleTimerMode __Gen_Delegate_Imp640(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                // The declaration and the Get call share one line. __gen_ret is assigned through
                // the out parameter before it is returned.
                Talmenix.Uno.SimpleTimerMode __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object and a SimpleTimerMode, pushed with PushAny and typed Push respectively.
        /// Two arguments, no result.
        /// </summary>
        public void __Gen_Delegate_Imp641(object p0, Talmenix.Uno.SimpleTimerMode p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.Push(L, p1);
                
                PCall(L, 2, 0, errFunc);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Pushes p1 as a Lua number with lua_pushnumber, then p2, and converts the single result
        /// to a SimpleTimer.
        /// </summary>
        public Talmenix.Uno.SimpleTimer __Gen_Delegate_Imp642(object p0, float p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // The float widens to double on the way in, so 0.1f arrives as
                // 0.100000001490116..., not exactly 0.1.
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, errFunc);
                Talmenix.Uno.SimpleTimer __gen_ret = (Talmenix.Uno.SimpleTimer)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.SimpleTimer));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes only an int, pushed as a Lua integer, but still needs the translator to convert
        /// the result into an IList of Unity RaycastResult.
        /// </summary>
        public System.Collections.Generic.IList<UnityEngine.EventSystems.RaycastResult> __Gen_Delegate_Imp643(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errFunc);
                System.Collections.Generic.IList<UnityEngine.EventSystems.RaycastResult> __gen_ret = (System.Collections.Generic.IList<UnityEngine.EventSystems.RaycastResult>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.IList<UnityEngine.EventSystems.RaycastResult>));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four arguments: two objects, a boolean and another object, in that order. Nothing is
        /// read back.
        /// </summary>
        public void __Gen_Delegate_Imp644(object p0, object p1, bool p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                translator.PushAny(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Five arguments with the boolean last: four objects through PushAny, then p4 as a Lua
        /// boolean. No result.
        /// </summary>
        public void __Gen_Delegate_Imp645(object p0, object p1, object p2, object p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                translator.PushAny(L, p2);
                
                translator.PushAny(L, p3);
                
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four arguments: two objects, an int as a Lua integer and a boolean. No result.
        /// </summary>
        public void __Gen_Delegate_Imp646(object p0, object p1, int p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Both arguments are value types pushed with typed Push overloads, Color32 first and the
        /// format second. The result is read as uint with xlua_touint.
        /// </summary>
        public uint __Gen_Delegate_Imp647(UnityEngine.Color32 p0, Talmenix.Uno.ColorUtil.Format p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                translator.Push(L, p1);
                
                PCall(L, 2, 1, errFunc);
                uint __gen_ret = LuaDLL.Lua.xlua_touint(L, errFunc + 1);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object and a format and reads a Unity Color back through the typed
        /// out-parameter Get overload, the same way the other struct results here are read.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp648(object p0, Talmenix.Uno.ColorUtil.Format p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.Push(L, p1);
                
                PCall(L, 2, 1, errFunc);
                UnityEngine.Color __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// p0 is pushed with the unsigned push call xlua_pushuint, then the format with typed Push.
        /// The single result is filled into a Color by Get.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp649(uint p0, Talmenix.Uno.ColorUtil.Format p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushuint(L, p0);
                
                translator.Push(L, p1);
                
                PCall(L, 2, 1, errFunc);
                UnityEngine.Color __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four arguments: two uints, a format and a byte. The byte widens implicitly to int for
        /// xlua_pushinteger, so Lua receives a value in 0..255.
        /// </summary>
        public bool __Gen_Delegate_Imp650(uint p0, uint p1, Talmenix.Uno.ColorUtil.Format p2, byte p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushuint(L, p0);
                
                LuaDLL.Lua.xlua_pushuint(L, p1);
                
                translator.Push(L, p2);
                
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 1, errFunc);
                // lua_toboolean applies Lua truthiness: only nil and false give false, and any
                // other value, including 0, gives true.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Nine arguments, eight uints and a trailing int, all pushed with raw LuaDLL calls.
        /// Neither the inputs nor the boolean result need conversion objects, so this method never
        /// fetches the translator.
        /// </summary>
        public bool __Gen_Delegate_Imp651(uint p0, uint p1, uint p2, uint p3, uint p4, uint p5, uint p6, uint p7, int p8)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                
                LuaDLL.Lua.xlua_pushuint(L, p0);
                
                LuaDLL.Lua.xlua_pushuint(L, p1);
                
                LuaDLL.Lua.xlua_pushuint(L, p2);
                
                LuaDLL.Lua.xlua_pushuint(L, p3);
                
                LuaDLL.Lua.xlua_pushuint(L, p4);
                
                LuaDLL.Lua.xlua_pushuint(L, p5);
                
                LuaDLL.Lua.xlua_pushuint(L, p6);
                
                LuaDLL.Lua.xlua_pushuint(L, p7);
                
                LuaDLL.Lua.xlua_pushinteger(L, p8);
                
                // The count 9 equals the nine pushes above, and the one result is again read with
                // Lua truthiness.
                PCall(L, 9, 1, errFunc);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Params form for strings: after p0, each element of p1 is pushed with lua_pushstring
        /// directly, giving 1 plus the array length arguments. A null array gives just p0.
        /// </summary>
        public string __Gen_Delegate_Imp652(object p0, string[] p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                if (p1 != null)
                {
                    for (int __gen_i = 0; __gen_i < p1.Length; __gen_i++)
                    {
                        LuaDLL.Lua.lua_pushstring(L, p1[__gen_i]);
                    }
                }
                PCall(L, 1 + (p1 == null ? 0 : p1.Length), 1, errFunc);
                // lua_tostring turns a Lua number result into its string form. It is read before
                // lua_settop discards the slot.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects in, and the result is converted to an array of System.Type via GetObject.
        /// </summary>
        public System.Type[] __Gen_Delegate_Imp653(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                System.Type[] __gen_ret = (System.Type[])translator.GetObject(L, errFunc + 1, typeof(System.Type[]));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The same two-object call with a single System.Type as the result.
        /// </summary>
        public System.Type __Gen_Delegate_Imp654(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                System.Type __gen_ret = (System.Type)translator.GetObject(L, errFunc + 1, typeof(System.Type));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments. The result is requested as an IEnumerable of System.Type and converted by
        /// the translator.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Type> __Gen_Delegate_Imp655()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                System.Collections.Generic.IEnumerable<System.Type> __gen_ret = (System.Collections.Generic.IEnumerable<System.Type>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.IEnumerable<System.Type>));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments with the same IEnumerable of System.Type result as the previous
        /// method.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Type> __Gen_Delegate_Imp656(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                System.Collections.Generic.IEnumerable<System.Type> __gen_ret = (System.Collections.Generic.IEnumerable<System.Type>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.IEnumerable<System.Type>));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five arguments: three objects, a boolean in fourth place and a final object. No result
        /// is requested.
        /// </summary>
        public void __Gen_Delegate_Imp657(object p0, object p1, object p2, bool p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                translator.PushAny(L, p2);
                
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                translator.PushAny(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two objects in and one Unity WWW object out via GetObject.
        /// </summary>
        public UnityEngine.WWW __Gen_Delegate_Imp658(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                UnityEngine.WWW __gen_ret = (UnityEngine.WWW)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.WWW));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four object arguments, with the result requested as the non-generic
        /// System.Collections.IEnumerator. The value is only converted here, not advanced.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp659(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                
                translator.PushAny(L, p1);
                
                
                translator.PushAny(L, p2);
                
                
                translator.PushAny(L, p3);
                
                PCall(L, 4, 1, errFunc);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes a DateTime through the translator's typed Push and reads the Lua result back as
        /// uint. The next method has the opposite shape.
        /// </summary>
        public uint __Gen_Delegate_Imp660(System.DateTime p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, errFunc);
                // Read directly with xlua_touint, like the other uint results in this class.
                uint __gen_ret = LuaDLL.Lua.xlua_touint(L, errFunc + 1);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes a uint, pushed with xlua_pushuint, and reads the result back as a DateTime with
        /// the typed out-parameter Get.
        /// </summary>
        public System.DateTime __Gen_Delegate_Imp661(uint p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushuint(L, p0);
                
                PCall(L, 1, 1, errFunc);
                // Get fills the DateTime from the Lua value at errFunc + 1 before the frame is
                // dropped.
                System.DateTime __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A DateTime goes in through typed Push, and the string comes out through lua_tostring.
        /// </summary>
        public string __Gen_Delegate_Imp662(System.DateTime p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, errFunc);
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Params form with Unity Transform elements. After p0, each element is pushed with the
        /// Push overload chosen for Transform rather than PushAny, and nothing is returned.
        /// </summary>
        public void __Gen_Delegate_Imp663(object p0, UnityEngine.Transform[] p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                if (p1 != null)
                {
                    for (int __gen_i = 0; __gen_i < p1.Length; __gen_i++)
                    {
                        translator.Push(L, p1[__gen_i]);
                    }
                }
                // A null p1 and an empty array both give a count of 1, so the Lua side cannot tell
                // the two apart.
                PCall(L, 1 + (p1 == null ? 0 : p1.Length), 0, errFunc);
                
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
    }
}
