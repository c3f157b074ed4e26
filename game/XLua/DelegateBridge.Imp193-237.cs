/*
 * Adapts Lua functions to typed C# delegate signatures. Each method in this partial class calls
 * the Lua function held by this bridge with the given arguments and converts what it returns.
 * Every method follows the same sequence under the environment's lock: read the raw state, let
 * pcall_prepare set up the call and return a base index, push the arguments left to right, invoke
 * PCall with the argument and result counts, read results from the slots just above that base
 * index, then cut the stack back to below it. The state they share is luaEnv's raw state and
 * translator, plus errorFuncRef and luaReference, which pcall_prepare receives. Arguments must be
 * pushed after pcall_prepare and before PCall, and results must be read before lua_settop discards
 * them.
 */
using XLua;
using System.Collections.Generic;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with two arbitrary objects and a Vector3, and returns its single
        /// result as an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp193(object p0, object p1, UnityEngine.Vector3 p2)
        {
            // Taking luaEnv.luaEnvLock before touching the raw state keeps calls from other
            // threads from interleaving their pushes and pops on the same Lua stack.
            lock (luaEnv.luaEnvLock)
            {
                // rawL is the native state pointer that every LuaDLL call below operates on.
                System.IntPtr L = luaEnv.rawL;
                // errFunc is the stack index that pcall_prepare hands back. All later reads and
                // the final cleanup are relative to it, so the code never needs the absolute stack
                // height. Example: if errFunc is 4, the first result is read from slot 5 and
                // lua_settop(3) leaves slots 1 to 3 untouched.
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // PushAny chooses a conversion from the runtime type of the object, which is why
                // the object-typed parameters all go through it.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The Vector3 has its own push method rather than going through PushAny, so the
                // struct is sent with its static type known.
                translator.PushUnityEngineVector3(L, p2);
                
                // 3 is the number of values pushed since pcall_prepare, and 1 is the number of
                // results this method reads back. Both counts must change together with the pushes
                // and the read below.
                PCall(L, 3, 1, errFunc);
                
                
                // The single result sits one slot above errFunc. GetObject converts it toward
                // IEnumerator, and the cast gives it the declared return type.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                // Setting the top to errFunc - 1 removes the result and every slot from errFunc
                // upward, returning the stack to its height before the call. This has to come
                // after the read, because the value is gone once it runs.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes three objects and a flag to the Lua function and expects nothing back.
        /// </summary>
        public void __Gen_Delegate_Imp194(object p0, object p1, object p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                // The bool is pushed as a Lua boolean directly, with no translator involved.
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                // Zero results are requested, so nothing is read from the stack afterward.
                PCall(L, 4, 0, errFunc);
                
                
                
                // Even with no result, this line still matters: it clears the slots from errFunc
                // upward, so repeated calls do not grow the stack.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Single-argument call whose result is converted to NoodleAnimationCurve. It has the same
        /// shape as Imp193, with one pushed value.
        /// </summary>
        public NoodleAnimationCurve __Gen_Delegate_Imp195(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // One argument goes in and one result comes out.
                PCall(L, 1, 1, errFunc);
                
                
                NoodleAnimationCurve __gen_ret = (NoodleAnimationCurve)translator.GetObject(L, errFunc + 1, typeof(NoodleAnimationCurve));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes two objects, a Vector3, a float and another object, in parameter order, so the
        /// Lua function sees them as its first through fifth parameters.
        /// </summary>
        public void __Gen_Delegate_Imp196(object p0, object p1, UnityEngine.Vector3 p2, float p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                // The float is pushed as a Lua number through LuaDLL, without the translator.
                LuaDLL.Lua.lua_pushnumber(L, p3);
                translator.PushAny(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes an object and a DishesType and returns the Lua result as a SteakCookingDish.
        /// </summary>
        public SteakCookingDish __Gen_Delegate_Imp197(object p0, DishesType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The DishesType value goes through the translator's general Push rather than
                // PushAny, so the enum's static type selects the overload.
                translator.Push(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                SteakCookingDish __gen_ret = (SteakCookingDish)translator.GetObject(L, errFunc + 1, typeof(SteakCookingDish));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same argument shape as Imp197, with a BaseDragDiretionEnum in place of DishesType, but
        /// no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp198(object p0, BaseDragDiretionEnum p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                // Two values are pushed and zero results are requested.
                PCall(L, 2, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same call shape as Imp197; only the target type of the conversion differs, here
        /// StirFryProcedureData.
        /// </summary>
        public StirFryProcedureData __Gen_Delegate_Imp199(object p0, DishesType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                // If a change asks PCall for more results, this index must still point at the
                // first of them, errFunc + 1.
                StirFryProcedureData __gen_ret = (StirFryProcedureData)translator.GetObject(L, errFunc + 1, typeof(StirFryProcedureData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns an EventTriggerListener.
        /// </summary>
        public EventTriggerListener __Gen_Delegate_Imp200(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                EventTriggerListener __gen_ret = (EventTriggerListener)translator.GetObject(L, errFunc + 1, typeof(EventTriggerListener));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and converts its one result to
        /// PlayerPrefsDataManage.
        /// </summary>
        public PlayerPrefsDataManage __Gen_Delegate_Imp201()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                // The translator is still fetched because the result conversion below needs it,
                // even though nothing is pushed.
                ObjectTranslator translator = luaEnv.translator;
                
                // With zero arguments, nothing is pushed between pcall_prepare and this call, so
                // PCall is given 0.
                PCall(L, 0, 1, errFunc);
                
                
                PlayerPrefsDataManage __gen_ret = (PlayerPrefsDataManage)translator.GetObject(L, errFunc + 1, typeof(PlayerPrefsDataManage));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a float that the Lua function computes from two objects.
        /// </summary>
        public float __Gen_Delegate_Imp202(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                // lua_tonumber yields a double that is cast down to float, so any precision beyond
                // float is dropped. Under the standard Lua API, a result that is neither a number
                // nor a numeric string reads as 0.
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes an object, a Color, a float and another object, then reads no result.
        /// </summary>
        public void __Gen_Delegate_Imp203(object p0, UnityEngine.Color p1, float p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // Color has its own dedicated push, like the Vector types elsewhere in this class.
                translator.PushUnityEngineColor(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                translator.PushAny(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes an object and a Vector3 and returns an IEnumerator; it is the two-argument form of
        /// Imp193's pattern.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp204(object p0, UnityEngine.Vector3 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a DG.Tweening.Tween.
        /// </summary>
        public DG.Tweening.Tween __Gen_Delegate_Imp205(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                // The typeof argument and the cast name the same type. If they ever differ, the C#
                // cast throws InvalidCastException for an object of the wrong type.
                DG.Tweening.Tween __gen_ret = (DG.Tweening.Tween)translator.GetObject(L, errFunc + 1, typeof(DG.Tweening.Tween));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Converts the Lua result to IEnumerable&lt;StirFrySpecialTag&gt;, a generic interface
        /// type, through the same GetObject path used for the concrete class results.
        /// </summary>
        public System.Collections.Generic.IEnumerable<StirFrySpecialTag> __Gen_Delegate_Imp206(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                System.Collections.Generic.IEnumerable<StirFrySpecialTag> __gen_ret = (System.Collections.Generic.IEnumerable<StirFrySpecialTag>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.IEnumerable<StirFrySpecialTag>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object, a Color and a float, and reads no result.
        /// </summary>
        public void __Gen_Delegate_Imp207(object p0, UnityEngine.Color p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineColor(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                PCall(L, 3, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes an object and a Color, and reads no result. It is Imp207 without the float.
        /// </summary>
        public void __Gen_Delegate_Imp208(object p0, UnityEngine.Color p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineColor(L, p1);
                
                PCall(L, 2, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes an object, an int and an object; the IEnumerator result is read as in Imp193.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp209(object p0, int p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The int is pushed through xlua_pushinteger, so it stays an integer on the Lua
                // side instead of going through lua_pushnumber as the floats do.
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns a StirStageSubMainController.
        /// </summary>
        public StirStageSubMainController __Gen_Delegate_Imp210(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                StirStageSubMainController __gen_ret = (StirStageSubMainController)translator.GetObject(L, errFunc + 1, typeof(StirStageSubMainController));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Unlike the other methods, this one hands back its results through two out parameters
        /// rather than a return value: the Lua function's first result becomes p1 and its second
        /// becomes p2.
        /// </summary>
        public void __Gen_Delegate_Imp211(object p0, out UnityEngine.Transform p1, out LDFWTweenBase[] p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // Requests two results, which land in consecutive slots above errFunc.
                PCall(L, 1, 2, errFunc);
                
                
                // The first result, at errFunc + 1, is converted to Transform. Example: with
                // errFunc at 2, p1 comes from slot 3, p2 from slot 4, and lua_settop(1) then
                // removes both.
                p1 = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
                // The array type is passed to GetObject as it stands, so building the
                // LDFWTweenBase[] is left to the translator.
                p2 = (LDFWTweenBase[])translator.GetObject(L, errFunc + 2, typeof(LDFWTweenBase[]));
                // Both out parameters are assigned before this cleanup because the values they are
                // read from are popped here. C# also requires both to be set before the method
                // returns.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes three objects and returns an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp212(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two objects and two floats, and reads no result.
        /// </summary>
        public void __Gen_Delegate_Imp213(object p0, object p1, float p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes the same four arguments as Imp213, but requests one result and returns it as an
        /// IEnumerator. The result count given to PCall and the read are the only differences.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp214(object p0, object p1, float p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                PCall(L, 4, 1, errFunc);
                
                
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments and converts the one result to ShowNativeAD.
        /// </summary>
        public ShowNativeAD __Gen_Delegate_Imp215()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                
                PCall(L, 0, 1, errFunc);
                
                
                ShowNativeAD __gen_ret = (ShowNativeAD)translator.GetObject(L, errFunc + 1, typeof(ShowNativeAD));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object and a float; the result is converted to the IFlow interface.
        /// </summary>
        public IFlow __Gen_Delegate_Imp216(object p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                IFlow __gen_ret = (IFlow)translator.GetObject(L, errFunc + 1, typeof(IFlow));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object and a Vector2, and returns a Vector2 built from the Lua result.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp217(object p0, UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                // The struct result is filled through translator.Get with an out variable instead
                // of GetObject and a cast.
                UnityEngine.Vector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object, an int, a float and two bools, and reads no result. Each primitive type
        /// uses its own LuaDLL push.
        /// </summary>
        public void __Gen_Delegate_Imp218(object p0, int p1, float p2, bool p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns a ProgressBar.
        /// </summary>
        public ProgressBar __Gen_Delegate_Imp219()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                
                PCall(L, 0, 1, errFunc);
                
                
                ProgressBar __gen_ret = (ProgressBar)translator.GetObject(L, errFunc + 1, typeof(ProgressBar));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object, a Vector3, two floats and an object, and reads no result. Five values
        /// are pushed, matching the 5 given to PCall.
        /// </summary>
        public void __Gen_Delegate_Imp220(object p0, UnityEngine.Vector3 p1, float p2, float p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                translator.PushAny(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Imp220 without the trailing object: four values are pushed and 4 is passed to PCall.
        /// </summary>
        public void __Gen_Delegate_Imp221(object p0, UnityEngine.Vector3 p1, float p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes an object, a Vector3, a float and an object, and reads no result.
        /// </summary>
        public void __Gen_Delegate_Imp222(object p0, UnityEngine.Vector3 p1, float p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                translator.PushAny(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes an object and a float, and returns an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp223(object p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns a TimeBar.
        /// </summary>
        public TimeBar __Gen_Delegate_Imp224()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                
                PCall(L, 0, 1, errFunc);
                
                
                TimeBar __gen_ret = (TimeBar)translator.GetObject(L, errFunc + 1, typeof(TimeBar));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes two objects followed by two Vector2 values, each Vector2 through its own push
        /// method.
        /// </summary>
        public void __Gen_Delegate_Imp225(object p0, object p1, UnityEngine.Vector2 p2, UnityEngine.Vector2 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                translator.PushUnityEngineVector2(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Mixes Vector2 and Vector3 pushes; each struct must use the push method for its own type.
        /// </summary>
        public void __Gen_Delegate_Imp226(object p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2, UnityEngine.Vector3 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes six arguments, the most of any method here, so PCall receives 6. The final int
        /// goes through xlua_pushinteger.
        /// </summary>
        public void __Gen_Delegate_Imp227(object p0, object p1, float p2, float p3, object p4, int p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                translator.PushAny(L, p4);
                LuaDLL.Lua.xlua_pushinteger(L, p5);
                
                PCall(L, 6, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The bool in second position and the int in last position use direct LuaDLL pushes, while
        /// the objects around them use PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp228(object p0, bool p1, object p2, object p3, int p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Floats and an int are interleaved. Each is pushed by its own primitive push, so the int
        /// stays an integer on the Lua side.
        /// </summary>
        public void __Gen_Delegate_Imp229(object p0, object p1, float p2, int p3, float p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                LuaDLL.Lua.lua_pushnumber(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Pushes one object followed by alternating ints and floats, five values in all, and reads
        /// no result.
        /// </summary>
        public void __Gen_Delegate_Imp230(object p0, int p1, float p2, int p3, float p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                LuaDLL.Lua.lua_pushnumber(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes an object, two ints and a float, and reads no result.
        /// </summary>
        public void __Gen_Delegate_Imp231(object p0, int p1, int p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes two objects, an int and a float, and reads no result.
        /// </summary>
        public void __Gen_Delegate_Imp232(object p0, object p1, int p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// TextGenerationSettings is pushed with the general Push, like the enums, rather than a
        /// type-specific push method.
        /// </summary>
        public void __Gen_Delegate_Imp233(object p0, object p1, UnityEngine.TextGenerationSettings p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                
                PCall(L, 3, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes two objects, a float and a bool, and returns an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp234(object p0, object p1, float p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                PCall(L, 4, 1, errFunc);
                
                
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes the same arguments as Imp234, but the single result is converted to
        /// DG.Tweening.Tween instead.
        /// </summary>
        public DG.Tweening.Tween __Gen_Delegate_Imp235(object p0, object p1, float p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                PCall(L, 4, 1, errFunc);
                
                
                DG.Tweening.Tween __gen_ret = (DG.Tweening.Tween)translator.GetObject(L, errFunc + 1, typeof(DG.Tweening.Tween));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object, a Vector3 and a bool, and reads no result.
        /// </summary>
        public void __Gen_Delegate_Imp236(object p0, UnityEngine.Vector3 p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                PCall(L, 3, 0, errFunc);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes only a Vector3 and returns the Lua result read as a string.
        /// </summary>
        public string __Gen_Delegate_Imp237(UnityEngine.Vector3 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineVector3(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                // lua_tostring reads the result straight into a C# string without going through
                // the translator.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
    
}
