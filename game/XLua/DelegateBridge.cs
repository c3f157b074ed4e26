/*
 * Lets C# code call one Lua function through methods shaped like delegates: each converts its C#
 * arguments to Lua values, runs the function in protected mode, and converts what comes back into
 * C# values. Every method runs the same sequence under the environment lock: read the raw state,
 * have pcall_prepare push the error handler and the target function, push the arguments in
 * parameter order, call PCall with fixed argument and result counts, read results starting just
 * above the handler, then cut the stack back below the handler. The methods share luaEnv (its
 * lock, raw state pointer and translator) and the errorFuncRef and luaReference values that select
 * the handler and the function. The argument count given to PCall must equal the number of pushes,
 * and every result must be read before lua_settop discards it.
 */
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Takes two arbitrary objects, gets back one Lua value and converts it to the
        /// purchase-processing result enum.
        /// </summary>
        public UnityEngine.Purchasing.PurchaseProcessingResult __Gen_Delegate_Imp151(object p0, object p1)
        {
            // The lock serialises use of the single Lua state, which cannot run two calls at once.
            // It stays held until the converted result is in a C# local, so no other thread can
            // push onto the stack between the call and the read.
            lock (luaEnv.luaEnvLock)
            {
                // rawL is the native Lua state pointer that every LuaDLL and translator call below
                // works on.
                System.IntPtr L = luaEnv.rawL;
                // pcall_prepare leaves the error handler chosen by errorFuncRef and the function
                // chosen by luaReference on the stack and returns the handler's index. The
                // function sits just above the handler, so the call replaces the function and its
                // arguments with the results, and the first result lands at errFunc + 1.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                // Object arguments go through PushAny, which picks a Lua representation from the
                // value's runtime type. p0 is pushed first, so it becomes the Lua function's first
                // parameter.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // Two values were pushed, so nargs is 2. Because exactly one result is requested,
                // Lua pads with nil when the function returns nothing and drops any extra return
                // values.
                PCall(L, 2, 1, errFunc);
                // The value-type result is filled through the out overload of Get instead of a
                // GetObject call plus a cast.
                UnityEngine.Purchasing.PurchaseProcessingResult __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                // Setting the top to errFunc - 1 removes the handler, the result and anything
                // above them, which returns the stack to its height before pcall_prepare. Without
                // this line the stack would grow by several slots on every call.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                // The value returned is already a C# value. The lock is released when control
                // leaves the block through this return.
                return __gen_ret;
            }
        }
        public LocalizedTextData __Gen_Delegate_Imp152()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                // Nothing was pushed after pcall_prepare, so nargs is 0 and the function receives
                // no parameters.
                PCall(L, 0, 1, errFunc);
                // Reference-type results go through GetObject, which is given the target Type to
                // convert toward; the cast then gives the value its static C# type.
                LocalizedTextData __gen_ret = (LocalizedTextData)translator.GetObject(L, errFunc + 1, typeof(LocalizedTextData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same single-argument, single-result pattern, with the Lua value converted to an int
        /// array.
        /// </summary>
        public int[] __Gen_Delegate_Imp153(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // An array type is passed to GetObject like any other reference type, so whatever
                // conversion the translator has for int[] decides how a Lua value becomes the
                // array.
                int[] __gen_ret = (int[])translator.GetObject(L, errFunc + 1, typeof(int[]));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public UnityEngine.Object __Gen_Delegate_Imp154(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The int goes through xlua_pushinteger, the integer path, rather than the
                // lua_pushnumber path used for floats elsewhere in this class.
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                // One object plus one integer gives nargs 2.
                PCall(L, 2, 1, errFunc);
                UnityEngine.Object __gen_ret = (UnityEngine.Object)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Object));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Converts one object argument into a Lua call whose single result is read back as a
        /// PVSubject.
        /// </summary>
        public PVSubject __Gen_Delegate_Imp155(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // The read has to happen before the lua_settop below, because that call discards
                // the result slot.
                PVSubject __gen_ret = (PVSubject)translator.GetObject(L, errFunc + 1, typeof(PVSubject));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public int[] __Gen_Delegate_Imp156(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                // Two objects and one integer make three pushes, which matches nargs 3. A mismatch
                // would shift every argument and result index.
                PCall(L, 3, 1, errFunc);
                int[] __gen_ret = (int[])translator.GetObject(L, errFunc + 1, typeof(int[]));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// A void method with seven mixed parameters. Each kind of parameter uses its own push
        /// routine, and the push order is the parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp157(object p0, CondimentTween.SlideDirection p1, float p2, UnityEngine.Vector3 p3, float p4, UnityEngine.Vector3 p5, object p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The enum is boxed to object so that translator.Push chooses enum handling from
                // its runtime type. The typed PushAny path is not used for it.
                translator.Push(L, (object)p1);
                // lua_pushnumber takes a double, so the float is widened without loss. For
                // example, 0.5f arrives in Lua as 0.5.
                LuaDLL.Lua.lua_pushnumber(L, p2);
                // Vector3 has a dedicated push method that takes the struct directly instead of
                // going through the object-based pushes.
                translator.PushUnityEngineVector3(L, p3);
                LuaDLL.Lua.lua_pushnumber(L, p4);
                translator.PushUnityEngineVector3(L, p5);
                translator.PushAny(L, p6);
                
                // Seven values were pushed, so nargs is 7. Requesting 0 results makes Lua discard
                // anything the function returns.
                PCall(L, 7, 0, errFunc);
                // The handler is still on the stack even though no results were requested, so the
                // stack must still be trimmed.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public System.Collections.IEnumerator __Gen_Delegate_Imp158(object p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // bool maps directly to a Lua boolean through lua_pushboolean.
                LuaDLL.Lua.lua_pushboolean(L, p1);
                PCall(L, 2, 1, errFunc);
                // The returned Lua value is converted toward System.Collections.IEnumerator with
                // GetObject, then cast.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp159(object p0, object p1, UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                
                // Three pushes (two objects and a Vector3) and no results for this void method.
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public float __Gen_Delegate_Imp160(object p0, object p1, UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                
                PCall(L, 3, 1, errFunc);
                // lua_tonumber yields a double, and the cast to float rounds it. For example, 0.1
                // becomes 0.100000001490116f. Under standard Lua rules, a result that is neither a
                // number nor a numeric string reads as 0, and a string such as "2.5" reads as 2.5.
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Returns a C# Func built from whatever Lua value the function returns.
        /// </summary>
        public System.Func<CondimentV2Base, bool> __Gen_Delegate_Imp161(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // GetDelegate wraps the value at errFunc + 1 as a typed Func before lua_settop
                // pops it. Calling the returned delegate later makes a separate call back into
                // Lua.
                System.Func<CondimentV2Base, bool> __gen_ret = translator.GetDelegate<System.Func<CondimentV2Base, bool>>(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public System.Action<CondimentV2Base, UnityEngine.Vector3> __Gen_Delegate_Imp162(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Same pattern as above but for an Action taking an object and a Vector3. The
                // delegate's parameter list is fixed by the generic type argument, not by the Lua
                // value.
                System.Action<CondimentV2Base, UnityEngine.Vector3> __gen_ret = translator.GetDelegate<System.Action<CondimentV2Base, UnityEngine.Vector3>>(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public System.Func<CondimentV2Base, UnityEngine.Vector3, float> __Gen_Delegate_Imp163(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // The Func's last type argument, float, is the delegate's return type. Its first
                // two are the parameters the wrapped Lua value will receive.
                System.Func<CondimentV2Base, UnityEngine.Vector3, float> __gen_ret = translator.GetDelegate<System.Func<CondimentV2Base, UnityEngine.Vector3, float>>(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public float __Gen_Delegate_Imp164(object p0, UnityEngine.Vector3 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                // p0 plus one Vector3 gives nargs 2. The float result is rounded from double as in
                // the three-argument overload above.
                PCall(L, 2, 1, errFunc);
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Takes an object and the ProcessPlace enum, and returns the Lua result converted to a
        /// BakeProcessBase.
        /// </summary>
        public BakeProcessBase __Gen_Delegate_Imp165(object p0, BakeProcessBase.ProcessPlace p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The enum is boxed so that Push handles it by runtime type, as with the other
                // enum arguments in this class.
                translator.Push(L, (object)p1);
                PCall(L, 2, 1, errFunc);
                BakeProcessBase __gen_ret = (BakeProcessBase)translator.GetObject(L, errFunc + 1, typeof(BakeProcessBase));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp166(object p0, bool p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                // One object and two booleans give three arguments. With zero results, only the
                // handler remains to be trimmed.
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public UnityEngine.Animator __Gen_Delegate_Imp167(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // The result is converted toward UnityEngine.Animator through GetObject with that
                // Type, then cast.
                UnityEngine.Animator __gen_ret = (UnityEngine.Animator)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Animator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp168(object p0, float p1, float p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                // nargs counts p0 as well, so three floats plus the object give 4.
                PCall(L, 4, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public void __Gen_Delegate_Imp169(object p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // Each Vector2 is pushed through its own dedicated method, so both go in as
                // separate parameters in order.
                translator.PushUnityEngineVector2(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public UnityEngine.Collider __Gen_Delegate_Imp170(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // Reference-type return read through GetObject toward UnityEngine.Collider, before
                // the stack is trimmed.
                UnityEngine.Collider __gen_ret = (UnityEngine.Collider)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Collider));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public BoilProcedureData __Gen_Delegate_Imp171(object p0, DishesType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The DishesType enum is boxed and pushed second, so it becomes the Lua function's
                // second parameter.
                translator.Push(L, (object)p1);
                PCall(L, 2, 1, errFunc);
                // The single result is converted toward BoilProcedureData.
                BoilProcedureData __gen_ret = (BoilProcedureData)translator.GetObject(L, errFunc + 1, typeof(BoilProcedureData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public BoilingStageController __Gen_Delegate_Imp172(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // The result at errFunc + 1 is converted toward BoilingStageController.
                BoilingStageController __gen_ret = (BoilingStageController)translator.GetObject(L, errFunc + 1, typeof(BoilingStageController));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp173(object p0, float p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                // Object plus two floats gives nargs 3. Each float is widened to double on the way
                // in.
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public UnityEngine.Transform __Gen_Delegate_Imp174(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The integer goes through xlua_pushinteger after the object, as the second
                // parameter.
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                // The result is converted toward UnityEngine.Transform.
                UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public UnityEngine.Coroutine __Gen_Delegate_Imp175(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, errFunc);
                // Two object arguments in, one result converted toward UnityEngine.Coroutine out.
                UnityEngine.Coroutine __gen_ret = (UnityEngine.Coroutine)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Coroutine));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp176(object p0, DishesType p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, (object)p1);
                translator.PushAny(L, p2);
                
                // Object, boxed enum and object make three parameters, with no results requested.
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public void __Gen_Delegate_Imp177(object p0, DishesType p1, object p2, object p3, object p4, int p5, bool p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, (object)p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                LuaDLL.Lua.xlua_pushinteger(L, p5);
                LuaDLL.Lua.lua_pushboolean(L, p6);
                
                // Count check for nargs 7: one object, the enum, three objects, one integer and
                // one boolean.
                PCall(L, 7, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public void __Gen_Delegate_Imp178(object p0, object p1, object p2, object p3, object p4, UnityEngine.Vector3 p5, float p6, object p7, object p8, object p9)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                // Count check for nargs 10: five objects, then the Vector3 at Lua parameter 6, the
                // float at parameter 7, and three more objects.
                translator.PushUnityEngineVector3(L, p5);
                LuaDLL.Lua.lua_pushnumber(L, p6);
                translator.PushAny(L, p7);
                translator.PushAny(L, p8);
                translator.PushAny(L, p9);
                
                PCall(L, 10, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public void __Gen_Delegate_Imp179(object p0, object p1, object p2, float p3, float p4, PourIngredient.PouringDirection p5, object p6, object p7)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                LuaDLL.Lua.lua_pushnumber(L, p4);
                // The PouringDirection enum is boxed and becomes Lua parameter 6, after three
                // objects and two floats. The total is 8 pushes.
                translator.Push(L, (object)p5);
                translator.PushAny(L, p6);
                translator.PushAny(L, p7);
                
                PCall(L, 8, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public void __Gen_Delegate_Imp180(object p0, float p1, float p2, int p3, int p4, object p5, object p6, object p7, object p8)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                translator.PushAny(L, p5);
                translator.PushAny(L, p6);
                translator.PushAny(L, p7);
                translator.PushAny(L, p8);
                
                // Count check for nargs 9: one object, two floats, two integers and four objects.
                PCall(L, 9, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Emulates six ref float parameters. Their current values go to Lua as inputs, and the
        /// function's six return values overwrite them.
        /// </summary>
        public void __Gen_Delegate_Imp181(object p0, ref float p1, ref float p2, ref float p3, ref float p4, ref float p5, ref float p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The ref values are pushed in order p1 to p6 as ordinary number arguments, so Lua
                // sees them as parameters 2 through 7.
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                LuaDLL.Lua.lua_pushnumber(L, p4);
                LuaDLL.Lua.lua_pushnumber(L, p5);
                LuaDLL.Lua.lua_pushnumber(L, p6);
                // Seven arguments in, and exactly six results requested. Lua pads missing results
                // with nil and drops results beyond six.
                PCall(L, 7, 6, errFunc);
                // Results occupy errFunc + 1 through errFunc + 6 in return order, and each is
                // rounded to float. A nil from padding reads as 0, so a function that returns only
                // 1 and 2 sets p1 = 1, p2 = 2 and p3 through p6 = 0.
                p1 = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                p2 = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 2);
                p3 = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 3);
                p4 = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 4);
                p5 = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 5);
                p6 = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 6);
                // One trim removes the handler and all six result slots together.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public void __Gen_Delegate_Imp182(object p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2, bool p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                // Object, two Vector2 values and two booleans give nargs 5.
                PCall(L, 5, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public UnityEngine.Vector3 __Gen_Delegate_Imp183(object p0, UnityEngine.Vector3 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                PCall(L, 2, 1, errFunc);
                // A Vector3 result is a struct, so it is read through Get's out overload, like the
                // enum result of the first method.
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp184(object p0, UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                
                // Object plus one Vector2 gives nargs 2, with no results for this void method.
                PCall(L, 2, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public bool __Gen_Delegate_Imp185(object p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2, UnityEngine.Vector2 p3, UnityEngine.Vector2 p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                translator.PushUnityEngineVector2(L, p3);
                translator.PushUnityEngineVector2(L, p4);
                
                // Five arguments (the object and four Vector2 values) and one result.
                PCall(L, 5, 1, errFunc);
                // lua_toboolean follows Lua truthiness: only nil and false read as false. A Lua 0
                // or an empty string therefore reads as true, and a function that returns nothing
                // reads as false.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp186(object p0, int p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The integer and the float use different push paths, so Lua receives an integer
                // for p1 and a number for p2.
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public bool __Gen_Delegate_Imp187(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                // The object and three Vector3 values give nargs 4. The single result is read with
                // Lua truthiness as in the Vector2 overload above.
                PCall(L, 4, 1, errFunc);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public UnityEngine.GameObject[] __Gen_Delegate_Imp188(object p0, object p1, bool p2, bool p3, bool p4, bool p5, bool p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                LuaDLL.Lua.lua_pushboolean(L, p5);
                LuaDLL.Lua.lua_pushboolean(L, p6);
                
                // Two objects and five booleans give nargs 7.
                PCall(L, 7, 1, errFunc);
                // The result is converted toward an array of UnityEngine.GameObject through
                // GetObject, then cast.
                UnityEngine.GameObject[] __gen_ret = (UnityEngine.GameObject[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject[]));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public System.Collections.IEnumerator __Gen_Delegate_Imp189(object p0, object p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                // Two objects and a float in; one result, converted toward IEnumerator.
                PCall(L, 3, 1, errFunc);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp190(object p0, object p1, object p2, object p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                
                // Five object arguments, all through PushAny, and no results.
                PCall(L, 5, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public ObjectSeperatorResult __Gen_Delegate_Imp191(object p0, object p1, object p2, object p3, int p4, ObjectSeperator.ObjectSeperatorKeepAsCurrentType p5, ObjectSeperator.ObjectSeperatorDestroyType p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                translator.Push(L, (object)p5);
                translator.Push(L, (object)p6);
                // Count check for nargs 7: four objects, one integer and two boxed enums, in that
                // order.
                PCall(L, 7, 1, errFunc);
                // The single result is converted toward ObjectSeperatorResult.
                ObjectSeperatorResult __gen_ret = (ObjectSeperatorResult)translator.GetObject(L, errFunc + 1, typeof(ObjectSeperatorResult));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public UnityEngine.Quaternion __Gen_Delegate_Imp192(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // A Quaternion result is a struct, so it is read through Get's out overload rather
                // than GetObject.
                UnityEngine.Quaternion __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                // Trimming to errFunc - 1 leaves the stack as it was before this call, the same as
                // in every other method here.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
	}
}
