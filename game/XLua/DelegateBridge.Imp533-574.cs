/*
 * Each method lets C# call one Lua function with a fixed signature. It takes the environment lock,
 * then pcall_prepare places an error handler and the target function (errorFuncRef, luaReference)
 * on the shared Lua stack. The arguments are pushed in parameter order and PCall runs with fixed
 * argument and result counts. Results are read from the slots just above the handler: a return
 * value sits at errFunc + 1 and ref/out parameters follow it in declaration order, while in void
 * methods the ref/out values start at errFunc + 1. Finally lua_settop(L, errFunc - 1) drops the
 * handler and all results, so the stack is back to its height before the call. All methods share
 * luaEnv's raw state, lock and translator and differ only in conversions: PushAny/GetObject for
 * objects, dedicated calls for int, long, bool and string, and typed Push/Get overloads for
 * structs and enums.
 */
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with one argument and asks for three results, which fill the
        /// three out parameters in order; with no return value, p1 comes from errFunc + 1. Because
        /// the result count is fixed at 3, Lua pads missing results with nil, so a function
        /// returning only two values leaves p3 reading nil, which lua_toboolean turns into false.
        /// </summary>
        public void __Gen_Delegate_Imp533(object p0, out long p1, out long p2, out bool p3)
        {
            // The lock spans push, call, read and pop, so no other thread using the same
            // environment can touch the Lua stack between these steps; releasing it earlier would
            // let another call's values land in the slots read below.
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                // pcall_prepare returns the stack index of the error handler it placed, and every
                // later index in this method is an offset from it, so the first result is read at
                // errFunc + 1 whatever was already on the stack.
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The three result slots are errFunc + 1 to + 3; a Lua return of (10, 20, true)
                // gives p1 = 10, p2 = 20, p3 = true.
                PCall(L, 1, 3, errFunc);
                p1 = LuaDLL.Lua.lua_toint64(L, errFunc + 1);
                p2 = LuaDLL.Lua.lua_toint64(L, errFunc + 2);
                p3 = LuaDLL.Lua.lua_toboolean(L, errFunc + 3);
                // Setting the top to errFunc - 1 removes the handler and all three results at
                // once; it has to come after every read, because the values live only in those
                // slots.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Pushes three objects and two longs and requests no results, so nothing is read before
        /// the stack is reset.
        /// </summary>
        public void __Gen_Delegate_Imp534(object p0, object p1, object p2, long p3, long p4)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                // lua_pushint64 carries the full 64-bit value, whereas xlua_pushinteger takes an
                // int and could not hold p3 or p4 without narrowing.
                LuaDLL.Lua.lua_pushint64(L, p3);
                LuaDLL.Lua.lua_pushint64(L, p4);
                PCall(L, 5, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// The object is pushed before the int, so Lua receives (p0, p1) in that order; the single
        /// result is converted by GetObject with object as the target type, leaving the translator
        /// to choose the managed representation.
        /// </summary>
        public object __Gen_Delegate_Imp535(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                object __gen_ret = (object)translator.GetObject(L, errFunc + 1, typeof(object));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Requests one result and converts it with GetObject to ICollection&lt;string&gt;; the
        /// cast that follows throws if the translator hands back an object not implementing that
        /// interface.
        /// </summary>
        public System.Collections.Generic.ICollection<string> __Gen_Delegate_Imp536(object p0)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                System.Collections.Generic.ICollection<string> __gen_ret = (System.Collections.Generic.ICollection<string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.ICollection<string>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same shape as the string-collection method above, with ICollection&lt;object&gt; as the
        /// requested type.
        /// </summary>
        public System.Collections.Generic.ICollection<object> __Gen_Delegate_Imp537(object p0)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                System.Collections.Generic.ICollection<object> __gen_ret = (System.Collections.Generic.ICollection<object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.ICollection<object>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Two results are requested: the bool return value is at errFunc + 1 and the out object at
        /// errFunc + 2.
        /// </summary>
        public bool __Gen_Delegate_Imp538(object p0, object p1, out object p2)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 2, errFunc);
                // Reading p2 before the return value does no harm, because neither read pops
                // anything; only lua_settop changes the stack.
                p2 = (object)translator.GetObject(L, errFunc + 2, typeof(object));
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// The KeyValuePair argument goes through the typed translator.Push overload rather than
        /// PushAny; with no results requested, the stack is reset straight after the call.
        /// </summary>
        public void __Gen_Delegate_Imp539(object p0, System.Collections.Generic.KeyValuePair<string,object> p1)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Same arguments as the method above, but one result is requested and read as a bool,
        /// which is false when the Lua function returns nothing.
        /// </summary>
        public bool __Gen_Delegate_Imp540(object p0, System.Collections.Generic.KeyValuePair<string,object> p1)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 1, errFunc);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// The single result is converted to an enumerator of string/object pairs through GetObject
        /// and a cast.
        /// </summary>
        public System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string,object>> __Gen_Delegate_Imp541(object p0)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string,object>> __gen_ret = (System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string,object>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string,object>>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Takes no arguments, so PCall is told 0 and only the handler and function set up by
        /// pcall_prepare are below the call; the one result is converted to the SimpleJson strategy
        /// interface.
        /// </summary>
        public SimpleJson.IJsonSerializerStrategy __Gen_Delegate_Imp542()
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                SimpleJson.IJsonSerializerStrategy __gen_ret = (SimpleJson.IJsonSerializerStrategy)translator.GetObject(L, errFunc + 1, typeof(SimpleJson.IJsonSerializerStrategy));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Identical to the method above except that the result is requested as the POCO strategy
        /// type.
        /// </summary>
        public SimpleJson.PocoJsonSerializerStrategy __Gen_Delegate_Imp543()
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                SimpleJson.PocoJsonSerializerStrategy __gen_ret = (SimpleJson.PocoJsonSerializerStrategy)translator.GetObject(L, errFunc + 1, typeof(SimpleJson.PocoJsonSerializerStrategy));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Identical again, with the data-contract strategy type as the target of GetObject and the
        /// cast.
        /// </summary>
        public SimpleJson.DataContractJsonSerializerStrategy __Gen_Delegate_Imp544()
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                SimpleJson.DataContractJsonSerializerStrategy __gen_ret = (SimpleJson.DataContractJsonSerializerStrategy)translator.GetObject(L, errFunc + 1, typeof(SimpleJson.DataContractJsonSerializerStrategy));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One argument and two results: the bool return at errFunc + 1 and the out object at
        /// errFunc + 2. A Lua return of (true, x) gives true with p1 converted from x; a return of
        /// just false leaves p1 converted from the padded nil.
        /// </summary>
        public bool __Gen_Delegate_Imp545(object p0, out object p1)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 2, errFunc);
                p1 = (object)translator.GetObject(L, errFunc + 2, typeof(object));
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// The two ref parameters are pushed as arguments 2 and 3 and then overwritten from results
        /// 2 and 3, so the Lua function is expected to return (dictionary, newInt, newBool). If it
        /// returns only the dictionary, p1 and p2 receive conversions of the padded nil slots
        /// instead of keeping the values passed in.
        /// </summary>
        public System.Collections.Generic.IDictionary<string,object> __Gen_Delegate_Imp546(object p0, ref int p1, ref bool p2)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                // Three arguments in, three results out: errFunc + 1 is the return value, + 2 and
                // + 3 the updated ref values. Called with p1 = 4, p2 = false and a Lua return of
                // (t, 9, true), the method returns t converted and leaves p1 = 9, p2 = true.
                PCall(L, 3, 3, errFunc);
                p1 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 2);
                p2 = LuaDLL.Lua.lua_toboolean(L, errFunc + 3);
                System.Collections.Generic.IDictionary<string,object> __gen_ret = (System.Collections.Generic.IDictionary<string,object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.IDictionary<string,object>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same ref-parameter layout as the dictionary method above, with the return value
        /// converted to JsonArray.
        /// </summary>
        public SimpleJson.JsonArray __Gen_Delegate_Imp547(object p0, ref int p1, ref bool p2)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                PCall(L, 3, 3, errFunc);
                p1 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 2);
                p2 = LuaDLL.Lua.lua_toboolean(L, errFunc + 3);
                SimpleJson.JsonArray __gen_ret = (SimpleJson.JsonArray)translator.GetObject(L, errFunc + 1, typeof(SimpleJson.JsonArray));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same layout again; the return value is converted with object as the target type.
        /// </summary>
        public object __Gen_Delegate_Imp548(object p0, ref int p1, ref bool p2)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                PCall(L, 3, 3, errFunc);
                p1 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 2);
                p2 = LuaDLL.Lua.lua_toboolean(L, errFunc + 3);
                object __gen_ret = (object)translator.GetObject(L, errFunc + 1, typeof(object));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same layout; the return value is read with lua_tostring instead of going through the
        /// translator.
        /// </summary>
        public string __Gen_Delegate_Imp549(object p0, ref int p1, ref bool p2)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                PCall(L, 3, 3, errFunc);
                p1 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 2);
                p2 = LuaDLL.Lua.lua_toboolean(L, errFunc + 3);
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// The only argument is an int, so no translator is fetched at all; the single result is
        /// read with lua_tostring.
        /// </summary>
        public string __Gen_Delegate_Imp550(int p0)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, errFunc);
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Void with a ref int: one result is requested and, since there is no return value, it
        /// sits at errFunc + 1 and replaces p1. With p1 = 3 passed in and a Lua function returning
        /// 4, p1 ends as 4.
        /// </summary>
        public void __Gen_Delegate_Imp551(object p0, ref int p1)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                p1 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Both the return value and the ref value are ints, so the indices alone tell them apart:
        /// result 1 is the return and result 2 the new p1. With p1 = 5 passed in and a Lua return
        /// of (7, 9), the method returns 7 and leaves p1 = 9; swapping the indices would swap the
        /// values.
        /// </summary>
        public int __Gen_Delegate_Imp552(object p0, ref int p1)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                PCall(L, 2, 2, errFunc);
                p1 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 2);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Four results: the bool return at errFunc + 1 and the three out strings at + 2, + 3 and +
        /// 4 in parameter order, all read before lua_settop discards the slots.
        /// </summary>
        public bool __Gen_Delegate_Imp553(object p0, out string p1, out string p2, out string p3)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 4, errFunc);
                p1 = LuaDLL.Lua.lua_tostring(L, errFunc + 2);
                p2 = LuaDLL.Lua.lua_tostring(L, errFunc + 3);
                p3 = LuaDLL.Lua.lua_tostring(L, errFunc + 4);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One object argument; the single result is converted to a list of AudioData through
        /// GetObject and a cast.
        /// </summary>
        public System.Collections.Generic.IList<Talmenix.Uno.AudioData> __Gen_Delegate_Imp554(object p0)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                System.Collections.Generic.IList<Talmenix.Uno.AudioData> __gen_ret = (System.Collections.Generic.IList<Talmenix.Uno.AudioData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.IList<Talmenix.Uno.AudioData>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One object argument, one result converted to AudioData.
        /// </summary>
        public Talmenix.Uno.AudioData __Gen_Delegate_Imp555(object p0)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                Talmenix.Uno.AudioData __gen_ret = (Talmenix.Uno.AudioData)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.AudioData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One object argument and one result.
        /// </summary>
        public Talmenix.Uno.AudioPlayMode __Gen_Delegate_Imp556(object p0)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // The enum result is read with the typed translator.Get overload into __gen_ret,
                // instead of GetObject followed by a cast.
                Talmenix.Uno.AudioPlayMode __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// The enum argument goes through the typed Push overload; nothing is returned, so the
        /// stack is reset straight after PCall.
        /// </summary>
        public void __Gen_Delegate_Imp557(object p0, Talmenix.Uno.AudioPlayMode p1)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Two object arguments and one AudioData result.
        /// </summary>
        public Talmenix.Uno.AudioData __Gen_Delegate_Imp558(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, errFunc);
                Talmenix.Uno.AudioData __gen_ret = (Talmenix.Uno.AudioData)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.AudioData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Adds a bool as the third argument; the Lua side sees the arguments in parameter order.
        /// </summary>
        public Talmenix.Uno.AudioData __Gen_Delegate_Imp559(object p0, object p1, bool p2)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                PCall(L, 3, 1, errFunc);
                Talmenix.Uno.AudioData __gen_ret = (Talmenix.Uno.AudioData)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.AudioData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Four arguments mixing PushAny, the typed Push for the enum and lua_pushboolean. The
        /// count of 4 passed to PCall must equal the number of pushes, because Lua locates the
        /// function by counting back that many slots from the top.
        /// </summary>
        public Talmenix.Uno.AudioData __Gen_Delegate_Imp560(object p0, object p1, Talmenix.Uno.AudioPlayMode p2, bool p3)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                PCall(L, 4, 1, errFunc);
                Talmenix.Uno.AudioData __gen_ret = (Talmenix.Uno.AudioData)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.AudioData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Like the method above, but the third argument is an int pushed with xlua_pushinteger
        /// instead of an enum.
        /// </summary>
        public Talmenix.Uno.AudioData __Gen_Delegate_Imp561(object p0, object p1, int p2, bool p3)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                PCall(L, 4, 1, errFunc);
                Talmenix.Uno.AudioData __gen_ret = (Talmenix.Uno.AudioData)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.AudioData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// The AudioPlayOptions argument goes through the typed Push overload; one AudioData
        /// result.
        /// </summary>
        public Talmenix.Uno.AudioData __Gen_Delegate_Imp562(object p0, Talmenix.Uno.AudioPlayOptions p1)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 1, errFunc);
                Talmenix.Uno.AudioData __gen_ret = (Talmenix.Uno.AudioData)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.AudioData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Two objects followed by the options value through typed Push; one AudioData result.
        /// </summary>
        public Talmenix.Uno.AudioData __Gen_Delegate_Imp563(object p0, object p1, Talmenix.Uno.AudioPlayOptions p2)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                PCall(L, 3, 1, errFunc);
                Talmenix.Uno.AudioData __gen_ret = (Talmenix.Uno.AudioData)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.AudioData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Four arguments, the options value third; the last object goes back through PushAny, and
        /// one AudioData result is read.
        /// </summary>
        public Talmenix.Uno.AudioData __Gen_Delegate_Imp564(object p0, object p1, Talmenix.Uno.AudioPlayOptions p2, object p3)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                translator.PushAny(L, p3);
                PCall(L, 4, 1, errFunc);
                Talmenix.Uno.AudioData __gen_ret = (Talmenix.Uno.AudioData)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.AudioData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Five arguments, the enum third and the bool last; no results are requested.
        /// </summary>
        public void __Gen_Delegate_Imp565(object p0, object p1, Talmenix.Uno.AudioPlayMode p2, object p3, bool p4)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                translator.PushAny(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                PCall(L, 5, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Three arguments with the options value in the middle; no results are requested.
        /// </summary>
        public void __Gen_Delegate_Imp566(object p0, Talmenix.Uno.AudioPlayOptions p1, object p2)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Four arguments ending in the enum and an int; the single result is read as a bool, false
        /// when the Lua function returns nothing.
        /// </summary>
        public bool __Gen_Delegate_Imp567(object p0, object p1, Talmenix.Uno.AudioPlayMode p2, int p3)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                PCall(L, 4, 1, errFunc);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One object argument; the result is converted to AudioManifestV2.
        /// </summary>
        public Talmenix.Uno.AudioManifestV2 __Gen_Delegate_Imp568(object p0)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                Talmenix.Uno.AudioManifestV2 __gen_ret = (Talmenix.Uno.AudioManifestV2)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.AudioManifestV2));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Five object arguments, all through PushAny; the single result is read with lua_tostring.
        /// </summary>
        public string __Gen_Delegate_Imp569(object p0, object p1, object p2, object p3, object p4)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                PCall(L, 5, 1, errFunc);
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Like the one-argument string-out method above with an extra object argument: the bool
        /// return at errFunc + 1 and the three out strings at + 2 to + 4.
        /// </summary>
        public bool __Gen_Delegate_Imp570(object p0, object p1, out string p2, out string p3, out string p4)
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 4, errFunc);
                p2 = LuaDLL.Lua.lua_tostring(L, errFunc + 2);
                p3 = LuaDLL.Lua.lua_tostring(L, errFunc + 3);
                p4 = LuaDLL.Lua.lua_tostring(L, errFunc + 4);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// No arguments; the one result is converted to a list of AudioChannel.
        /// </summary>
        public System.Collections.Generic.IList<Talmenix.Uno.AudioChannel> __Gen_Delegate_Imp571()
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                System.Collections.Generic.IList<Talmenix.Uno.AudioChannel> __gen_ret = (System.Collections.Generic.IList<Talmenix.Uno.AudioChannel>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.IList<Talmenix.Uno.AudioChannel>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// No arguments; the one result is converted to AudioManifestManagerOld.
        /// </summary>
        public Talmenix.Uno.AudioManifestManagerOld __Gen_Delegate_Imp572()
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                Talmenix.Uno.AudioManifestManagerOld __gen_ret = (Talmenix.Uno.AudioManifestManagerOld)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.AudioManifestManagerOld));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// No arguments; the one result is converted to the IAudioLocalizedKey interface, and the
        /// cast throws if the object returned does not implement it.
        /// </summary>
        public Talmenix.Uno.IAudioLocalizedKey __Gen_Delegate_Imp573()
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                Talmenix.Uno.IAudioLocalizedKey __gen_ret = (Talmenix.Uno.IAudioLocalizedKey)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.IAudioLocalizedKey));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// No arguments; the one result is converted to GameObjectPool, then the stack is reset as
        /// in every other method here.
        /// </summary>
        public Talmenix.Uno.GameObjectPool __Gen_Delegate_Imp574()
        {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                Talmenix.Uno.GameObjectPool __gen_ret = (Talmenix.Uno.GameObjectPool)translator.GetObject(L, errFunc + 1, typeof(Talmenix.Uno.GameObjectPool));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
    }
}
