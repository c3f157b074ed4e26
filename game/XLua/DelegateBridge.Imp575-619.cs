/*
 * Each method lets C# code call the Lua function held by luaReference through one fixed C#
 * signature. Every method follows the same path: take the environment lock, let pcall_prepare set
 * up the stack and return a base index, push the C# arguments left to right, and run PCall with a
 * fixed count of arguments and results. It then converts the results found just above the base
 * index back to C# and cuts the stack back to one slot below the base. The lock, the raw state and
 * the translator all come from the shared luaEnv, so calls on the same state must not interleave.
 * The methods don't depend on each other and can be called in any order.
 */
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with no arguments and converts its single result to the interface
        /// type. It is the smallest form of the sequence every other method repeats.
        /// </summary>
        public Talmenix.Uno.IAudioLoader __Gen_Delegate_Imp575()
        {
            // The lock keeps other threads off the single Lua stack for the whole push, call, read
            // and reset sequence. Two callers interleaving their pushes would mix up each other's
            // argument and result slots.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // pcall_prepare returns the index that every later step is measured from. PCall
                // gets it as the error handler position, results are read from one slot above it,
                // and the final settop uses one slot below it. For example, with a base of 5 the
                // single result is read from slot 6, and settop(4) leaves only slots 1 to 4.
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                
                // Under Lua's call rules a fixed result count is always honoured. If the Lua
                // function returns nothing, the slot read next holds nil; if it returns more than
                // one value, the extras are dropped.
                PCall(L, 0, 1, __gen_error);
                // GetObject converts the Lua value toward the requested type. The C# cast then
                // throws InvalidCastException if the object handed back is of some other type,
                // while a null passes through the cast as null.
                Talmenix.Uno.IAudioLoader __gen_ret = (Talmenix.Uno.IAudioLoader)translator.GetObject(L, __gen_error + 1, typeof(Talmenix.Uno.IAudioLoader));
                
                // The result is already held in a C# local, so the slots from the base upward can
                // be dropped. Without this reset the handler and result slots would stay behind,
                // and the stack would grow by them on every call.
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Spreads the array into separate Lua arguments instead of passing it as one value, so the
        /// Lua function sees a variable number of string parameters.
        /// </summary>
        public void __Gen_Delegate_Imp576(string [] p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                
                // A null array pushes nothing, so the call goes out with zero arguments, the same
                // as for an empty array.
                if(p0 != null) {
                    for(int __gen_i = 0; __gen_i < p0.Length; __gen_i++) {
                        // Elements are pushed in array order, so p0[0] becomes the first Lua
                        // argument and the last element becomes the last argument.
                        XLua.LuaDLL.Lua.lua_pushstring(L, p0[__gen_i]);
                    }
                }
                
                // The argument count must equal what was pushed: for {"a", "b", "c"}, three
                // strings are on the stack and 3 is passed. No result is requested, so nothing is
                // read back before the reset.
                PCall(L, (p0 == null ? 0 : p0.Length), 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Converts the Lua result to the sequence type and hands it back as is; the sequence is
        /// not enumerated here.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Talmenix.Uno.IAudioUnload> __Gen_Delegate_Imp577()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                
                PCall(L, 0, 1, __gen_error);
                System.Collections.Generic.IEnumerable<Talmenix.Uno.IAudioUnload> __gen_ret = (System.Collections.Generic.IEnumerable<Talmenix.Uno.IAudioUnload>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.IEnumerable<Talmenix.Uno.IAudioUnload>));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Lua receives p0, p1 and p2 as its first, second and third parameters, in that order. The
        /// two object parameters go through PushAny, which can only decide how to push from each
        /// value's runtime type.
        /// </summary>
        public Talmenix.Uno.AudioChannel __Gen_Delegate_Imp578(object p0, object p1, Talmenix.Uno.AudioPlayMode p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // p2 keeps its enum static type, so overload resolution picks the typed Push at
                // compile time instead of PushAny.
                translator.Push(L, p2);
                
                // Three values were pushed, so 3 is passed. A wrong count would make Lua treat the
                // wrong slots as the function and its arguments.
                PCall(L, 3, 1, __gen_error);
                Talmenix.Uno.AudioChannel __gen_ret = (Talmenix.Uno.AudioChannel)translator.GetObject(L, __gen_error + 1, typeof(Talmenix.Uno.AudioChannel));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public Talmenix.Uno.AudioPreWarmData __Gen_Delegate_Imp579(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                // The result is read at base + 1 because the call replaces the function and its
                // arguments with the results, starting where the function sat.
                PCall(L, 2, 1, __gen_error);
                Talmenix.Uno.AudioPreWarmData __gen_ret = (Talmenix.Uno.AudioPreWarmData)translator.GetObject(L, __gen_error + 1, typeof(Talmenix.Uno.AudioPreWarmData));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One untyped argument in, one result out, read with the same GetObject-and-cast pair used
        /// for every reference-type return in this class.
        /// </summary>
        public UnityEngine.AudioSource __Gen_Delegate_Imp580(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                UnityEngine.AudioSource __gen_ret = (UnityEngine.AudioSource)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.AudioSource));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The first result is read straight off the stack with lua_tostring, without going through
        /// the translator. The managed string exists before settop removes the slot, so the reset
        /// cannot affect it.
        /// </summary>
        public string __Gen_Delegate_Imp581(Talmenix.Uno.AudioPlayOptions p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // The options value uses the typed Push overload, so its Lua form depends on how
                // the translator handles that type, not on PushAny.
                translator.Push(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                string __gen_ret = XLua.LuaDLL.Lua.lua_tostring(L, __gen_error + 1);
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp582(Talmenix.Uno.AudioPlayOptions p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // Order matters here: the options value arrives as the Lua function's first
                // parameter and p1 as its second.
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Imp583 through Imp592 come in pairs on the options value. The first of each pair returns
        /// a value of some type, and the second takes an extra argument of that same type and
        /// returns nothing.
        /// </summary>
        public bool __Gen_Delegate_Imp583(Talmenix.Uno.AudioPlayOptions p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                // lua_toboolean follows Lua truth rules, where only nil and false are false. A
                // returned 0 or empty string reads as true, and a missing result, padded to nil,
                // reads as false.
                bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, __gen_error + 1);
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp584(Talmenix.Uno.AudioPlayOptions p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                // The bool is pushed as a Lua boolean, so the Lua side sees true or false rather
                // than a number.
                XLua.LuaDLL.Lua.lua_pushboolean(L, p1);
                
                // No result is requested, so the reset only drops the slot returned by
                // pcall_prepare and anything left above it.
                PCall(L, 2, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        public Talmenix.Uno.AudioPlayMode __Gen_Delegate_Imp585(Talmenix.Uno.AudioPlayOptions p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                // Value-type results are read through the typed Get overload into an out variable
                // instead of GetObject and a cast. The value is copied into the local before
                // settop runs, so clearing the stack afterwards cannot change it.
                Talmenix.Uno.AudioPlayMode __gen_ret;translator.Get(L, __gen_error + 1, out __gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp586(Talmenix.Uno.AudioPlayOptions p0, Talmenix.Uno.AudioPlayMode p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                // p1 goes through the typed overload for this enum, the counterpart of the Get
                // overload Imp585 uses to read the same enum back.
                translator.Push(L, p1);
                
                PCall(L, 2, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        public Talmenix.Uno.AudioSpatialSettings __Gen_Delegate_Imp587(Talmenix.Uno.AudioPlayOptions p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                // Same typed Get read as the enum case above. The result is again at base + 1, the
                // slot the callee occupied before the call.
                Talmenix.Uno.AudioSpatialSettings __gen_ret;translator.Get(L, __gen_error + 1, out __gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp588(Talmenix.Uno.AudioPlayOptions p0, Talmenix.Uno.AudioSpatialSettings p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        public int __Gen_Delegate_Imp589(Talmenix.Uno.AudioPlayOptions p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                // xlua_tointeger returns an int directly, so no narrowing cast is applied. Compare
                // the short case further down, which does narrow.
                int __gen_ret = XLua.LuaDLL.Lua.xlua_tointeger(L, __gen_error + 1);
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp590(Talmenix.Uno.AudioPlayOptions p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                // The int goes through xlua_pushinteger rather than lua_pushnumber, so it reaches
                // Lua on the integer path.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        public float __Gen_Delegate_Imp591(Talmenix.Uno.AudioPlayOptions p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                // lua_tonumber yields a double, and the cast rounds it to single precision. A Lua
                // result of 0.1 comes back as about 0.100000001490116, values beyond float range
                // become infinity, and a value Lua cannot convert to a number reads as 0.
                float __gen_ret = (float)XLua.LuaDLL.Lua.lua_tonumber(L, __gen_error + 1);
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp592(Talmenix.Uno.AudioPlayOptions p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                // The float is widened to double for lua_pushnumber. Widening is exact, so Lua
                // sees the same value the caller passed.
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                
                PCall(L, 2, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Imp593 through Imp596 repeat the paired getter and setter form, with the spatial
        /// settings value as the first argument instead of the options value.
        /// </summary>
        public float __Gen_Delegate_Imp593(Talmenix.Uno.AudioSpatialSettings p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                float __gen_ret = (float)XLua.LuaDLL.Lua.lua_tonumber(L, __gen_error + 1);
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp594(Talmenix.Uno.AudioSpatialSettings p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                
                PCall(L, 2, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        public UnityEngine.AudioRolloffMode __Gen_Delegate_Imp595(Talmenix.Uno.AudioSpatialSettings p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                UnityEngine.AudioRolloffMode __gen_ret;translator.Get(L, __gen_error + 1, out __gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp596(Talmenix.Uno.AudioSpatialSettings p0, UnityEngine.AudioRolloffMode p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                // The rolloff mode is an engine enum and goes through the typed overload, like the
                // play mode earlier.
                translator.Push(L, p1);
                
                PCall(L, 2, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Unlike the pairs before it, the second argument is typed as object and goes through
        /// PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp597(Talmenix.Uno.AudioSpatialSettings p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// One untyped argument in, one event object out through GetObject and a cast to the event
        /// type.
        /// </summary>
        public UnityEngine.Events.UnityEvent __Gen_Delegate_Imp598(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                UnityEngine.Events.UnityEvent __gen_ret = (UnityEngine.Events.UnityEvent)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.Events.UnityEvent));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public Talmenix.Uno.WaitForAudioLoaded __Gen_Delegate_Imp599(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                // Same single-argument shape as Imp598 and Imp600; only the cast target type
                // differs.
                Talmenix.Uno.WaitForAudioLoaded __gen_ret = (Talmenix.Uno.WaitForAudioLoaded)translator.GetObject(L, __gen_error + 1, typeof(Talmenix.Uno.WaitForAudioLoaded));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public Talmenix.Uno.WaitForAudioComplete __Gen_Delegate_Imp600(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                Talmenix.Uno.WaitForAudioComplete __gen_ret = (Talmenix.Uno.WaitForAudioComplete)translator.GetObject(L, __gen_error + 1, typeof(Talmenix.Uno.WaitForAudioComplete));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes five arguments: four untyped values, then an int pushed on the integer path as the
        /// fifth Lua parameter. No result is requested, so nothing is read back.
        /// </summary>
        public void __Gen_Delegate_Imp601(object p0, object p1, object p2, object p3, int p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                PCall(L, 5, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// The list type is requested as an exact closed generic type. The cast throws
        /// InvalidCastException only when GetObject hands back an object that is not that list
        /// type.
        /// </summary>
        public System.Collections.Generic.List<Talmenix.Uno.AudioManifestData> __Gen_Delegate_Imp602(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                System.Collections.Generic.List<Talmenix.Uno.AudioManifestData> __gen_ret = (System.Collections.Generic.List<Talmenix.Uno.AudioManifestData>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<Talmenix.Uno.AudioManifestData>));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public Talmenix.Uno.AudioManifestData __Gen_Delegate_Imp603(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                Talmenix.Uno.AudioManifestData __gen_ret = (Talmenix.Uno.AudioManifestData)translator.GetObject(L, __gen_error + 1, typeof(Talmenix.Uno.AudioManifestData));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<Talmenix.Uno.AudioAssetBundleData> __Gen_Delegate_Imp604(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                System.Collections.Generic.List<Talmenix.Uno.AudioAssetBundleData> __gen_ret = (System.Collections.Generic.List<Talmenix.Uno.AudioAssetBundleData>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<Talmenix.Uno.AudioAssetBundleData>));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public Talmenix.Uno.AudioAssetBundleData __Gen_Delegate_Imp605(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                Talmenix.Uno.AudioAssetBundleData __gen_ret = (Talmenix.Uno.AudioAssetBundleData)translator.GetObject(L, __gen_error + 1, typeof(Talmenix.Uno.AudioAssetBundleData));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.Dictionary<string, string> __Gen_Delegate_Imp606(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                // The cast checks the exact closed type, so a dictionary with other type arguments
                // would fail it even if its contents were strings.
                System.Collections.Generic.Dictionary<string, string> __gen_ret = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.Dictionary<string, string>));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> __Gen_Delegate_Imp607(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                // The nested dictionary is requested as one type. Any conversion of inner values
                // is up to GetObject; this method only casts the outer result.
                System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> __gen_ret = (System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public Talmenix.Uno.AudioABConfigSubData __Gen_Delegate_Imp608(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                Talmenix.Uno.AudioABConfigSubData __gen_ret = (Talmenix.Uno.AudioABConfigSubData)translator.GetObject(L, __gen_error + 1, typeof(Talmenix.Uno.AudioABConfigSubData));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public Talmenix.Uno.AudioManifest __Gen_Delegate_Imp609(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                Talmenix.Uno.AudioManifest __gen_ret = (Talmenix.Uno.AudioManifest)translator.GetObject(L, __gen_error + 1, typeof(Talmenix.Uno.AudioManifest));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The out string p3 is not pushed, so Lua receives four arguments: p0, p1, p2 and then p4.
        /// The string comes back as Lua's second return value instead.
        /// </summary>
        public Talmenix.Uno.AudioABConfigData __Gen_Delegate_Imp610(object p0, object p1, object p2, out string p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p4);
                
                // Two results are requested. The first slot above the base holds the return value
                // and the second holds what becomes p3; with a base of 5, they sit at 6 and 7.
                PCall(L, 4, 2, __gen_error);
                // If Lua returns only one value, the second slot is padded with nil, and p3 gets
                // whatever lua_tostring yields for nil.
                p3 = XLua.LuaDLL.Lua.lua_tostring(L, __gen_error + 2);
                Talmenix.Uno.AudioABConfigData __gen_ret = (Talmenix.Uno.AudioABConfigData)translator.GetObject(L, __gen_error + 1, typeof(Talmenix.Uno.AudioABConfigData));
                
                // The reset runs only after both reads, so p3 and the return value are already C#
                // values when their slots are dropped.
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same return type as Imp610 but without the flag argument or the out string, so only two
        /// arguments go in and one result is requested.
        /// </summary>
        public Talmenix.Uno.AudioABConfigData __Gen_Delegate_Imp611(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                Talmenix.Uno.AudioABConfigData __gen_ret = (Talmenix.Uno.AudioABConfigData)translator.GetObject(L, __gen_error + 1, typeof(Talmenix.Uno.AudioABConfigData));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The two fixed arguments come first and the array is spread after them, so the array's
        /// strings start at the third Lua parameter.
        /// </summary>
        public void __Gen_Delegate_Imp612(object p0, bool p1, string [] p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p1);
                if(p2 != null) {
                    for(int __gen_i = 0; __gen_i < p2.Length; __gen_i++) {
                        XLua.LuaDLL.Lua.lua_pushstring(L, p2[__gen_i]);
                    }
                }
                
                // The count is 2 plus the array length. For p2 = {"x", "y", "z"} the call passes 5
                // arguments, and for a null p2 it passes just 2.
                PCall(L, 2 + (p2 == null ? 0 : p2.Length), 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Three inputs and four out parameters, so the Lua function is expected to return five
        /// values. The first becomes the return value and the next four fill p3, p4, p5 and p6 in
        /// declaration order.
        /// </summary>
        public Talmenix.Uno.AudioABConfigSubData __Gen_Delegate_Imp613(object p0, object p1, object p2, out string p3, out string p4, out string p5, out bool p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                // With a base of 5, the results fill slots 6 through 10. Slot 6 is the return
                // value, 7 to 9 are the strings p3 to p5, and 10 is the bool p6.
                PCall(L, 3, 5, __gen_error);
                p3 = XLua.LuaDLL.Lua.lua_tostring(L, __gen_error + 2);
                p4 = XLua.LuaDLL.Lua.lua_tostring(L, __gen_error + 3);
                p5 = XLua.LuaDLL.Lua.lua_tostring(L, __gen_error + 4);
                // p6 follows Lua truth rules, so a missing fifth value, padded to nil, sets it to
                // false.
                p6 = XLua.LuaDLL.Lua.lua_toboolean(L, __gen_error + 5);
                Talmenix.Uno.AudioABConfigSubData __gen_ret = (Talmenix.Uno.AudioABConfigSubData)translator.GetObject(L, __gen_error + 1, typeof(Talmenix.Uno.AudioABConfigSubData));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three untyped inputs, pushed in order, and one result cast to the engine's asset bundle
        /// type.
        /// </summary>
        public UnityEngine.AssetBundle __Gen_Delegate_Imp614(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                UnityEngine.AssetBundle __gen_ret = (UnityEngine.AssetBundle)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.AssetBundle));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The untyped p0 goes through PushAny, and the two scene values go through the typed Push,
        /// so Lua receives p0, p1 and p2 in that order. Nothing is read back.
        /// </summary>
        public void __Gen_Delegate_Imp615(object p0, UnityEngine.SceneManagement.Scene p1, UnityEngine.SceneManagement.Scene p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.Push(L, p2);
                
                PCall(L, 3, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Two untyped values and an int in, and a string out, read straight off the stack with
        /// lua_tostring before the reset.
        /// </summary>
        public string __Gen_Delegate_Imp616(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                string __gen_ret = XLua.LuaDLL.Lua.lua_tostring(L, __gen_error + 1);
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public short __Gen_Delegate_Imp617(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                // The integer result is narrowed with a cast to short, which in C#'s default
                // unchecked context keeps only the low 16 bits. For example, 70000 comes back as
                // 4464 and 40000 as -25536.
                short __gen_ret = (short)XLua.LuaDLL.Lua.xlua_tointeger(L, __gen_error + 1);
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        public System.Type __Gen_Delegate_Imp618(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                // The result is cast to System.Type, so the Lua side must return something the
                // translator maps to a Type object. Any other object makes the cast throw
                // InvalidCastException.
                System.Type __gen_ret = (System.Type)translator.GetObject(L, __gen_error + 1, typeof(System.Type));
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The language enum goes through the typed Push after the untyped first argument, and the
        /// string result is copied out before the stack reset.
        /// </summary>
        public string __Gen_Delegate_Imp619(object p0, UnityEngine.SystemLanguage p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                string __gen_ret = XLua.LuaDLL.Lua.lua_tostring(L, __gen_error + 1);
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
    }
}
