/*
 * Adapts a Lua function to many fixed C# signatures: each method invokes the Lua function this
 * bridge references and returns its result typed as DragonBones, Unity mesh, rendering or plain
 * value types. Every method follows the same sequence under the environment lock. It prepares a
 * protected call, pushes its parameters in declaration order with a push routine chosen by each
 * parameter's C# type, and calls with an exact argument count and expected result count. It then
 * converts the results from fixed offsets above the error handler and truncates the stack back to
 * its height before the call. The only shared state is the bridge's Lua environment: its raw
 * state, translator, lock, error handler reference and function reference.
 */
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Passes three values, each typed only as object and so handed to the translator's
        /// PushAny, and takes back one result requested as DragonBones.DisplayData.
        /// </summary>
        public DragonBones.DisplayData __Gen_Delegate_Imp749(object p0, object p1, object p2)
        {
            // The lock serializes all use of the single raw Lua state, so pushes, the call, the
            // result read and the truncation cannot interleave with another thread working on the
            // same stack.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // The rest of the method relies on the index returned here being the slot of the
                // error handler, with the target function directly above it. For example, on an
                // empty stack the handler sits at 1, the function at 2 and the three arguments at
                // 3 to 5.
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // Lua receives arguments by position, so the push order must match parameter
                // order; swapping two pushes swaps what the Lua function sees.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                // The argument count must equal the number of values pushed since the prepare
                // step, here 3. Asking for one result makes Lua leave exactly one value, padding
                // with nil or dropping extras.
                PCall(L, 3, 1, __gen_error);
                // The results replace the function and its arguments, so the single result lies
                // one slot above the handler, at 2 in the example. GetObject is asked for the
                // exact target type, and the cast yields the declared return type.
                DragonBones.DisplayData __gen_ret = (DragonBones.DisplayData)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.DisplayData));
                // Setting the top to one below the handler removes both the handler and the
                // result. In the example the stack drops from 2 back to 0, which keeps the stack
                // balanced for the next call on this environment.
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same two-argument call shape as the texture variant below, but the single result is
        /// requested as the closed generic List&lt;DragonBones.DisplayData&gt;, so the translator
        /// converts toward that exact list type.
        /// </summary>
        public System.Collections.Generic.List<DragonBones.DisplayData> __Gen_Delegate_Imp750(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                // Two pushed values and one expected result; a result count of 1 keeps the offset
                // used on the next line valid even if the Lua function returns nothing.
                PCall(L, 2, 1, __gen_error);
                System.Collections.Generic.List<DragonBones.DisplayData> __gen_ret = (System.Collections.Generic.List<DragonBones.DisplayData>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<DragonBones.DisplayData>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments, one result converted to DragonBones.TextureData.
        /// </summary>
        public DragonBones.TextureData __Gen_Delegate_Imp751(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                DragonBones.TextureData __gen_ret = (DragonBones.TextureData)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.TextureData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no parameters, so nothing is pushed between the prepare step and the call.
        /// </summary>
        public DragonBones.Rectangle __Gen_Delegate_Imp752()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                // With zero arguments only the function sits above the handler. Its single result
                // still replaces it at __gen_error + 1, the same offset every other method uses.
                PCall(L, 0, 1, __gen_error);
                DragonBones.Rectangle __gen_ret = (DragonBones.Rectangle)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.Rectangle));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Mixes four push routines: objects go through PushAny, the TimelineType enum through the
        /// translator's typed Push, and the uint through the unsigned push.
        /// </summary>
        public DragonBones.TimelineData __Gen_Delegate_Imp753(object p0, DragonBones.TimelineType p1, uint p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The enum parameter is statically typed, so it goes through translator.Push with
                // its own type instead of being boxed into PushAny.
                translator.Push(L, p1);
                // The unsigned push matches the uint parameter, rather than routing it through the
                // signed integer push used for int parameters elsewhere in this class.
                LuaAPI.xlua_pushuint(L, p2);
                translator.PushAny(L, p3);
                
                // Four arguments counted as object, enum, uint and object; one result converted to
                // DragonBones.TimelineData.
                PCall(L, 4, 1, __gen_error);
                DragonBones.TimelineData __gen_ret = (DragonBones.TimelineData)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.TimelineData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments plus a float, returning DragonBones.DragonBonesData.
        /// </summary>
        public DragonBones.DragonBonesData __Gen_Delegate_Imp754(object p0, object p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The float is pushed as a Lua number, which widens it to double without loss; for
                // example, 0.1f arrives as 0.100000001490116119384765625, not as 0.1.
                LuaAPI.lua_pushnumber(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                DragonBones.DragonBonesData __gen_ret = (DragonBones.DragonBonesData)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.DragonBonesData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Only p0 and p2 are pushed; the out parameter p1 is not sent to Lua. Its value is taken
        /// from a second Lua result, so the Lua function sees two arguments and is expected to
        /// return two values.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> __Gen_Delegate_Imp755(object p0, out int p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p2);
                
                // Two arguments and two results. If the Lua function returns only one value, Lua
                // pads the second with nil.
                PCall(L, 2, 2, __gen_error);
                // The second result lies two slots above the handler. If the handler is at 1, the
                // dictionary is at 2 and the integer at 3. It must be read before the truncation
                // below, which discards both results, and C# requires p1 to be assigned before the
                // method returns normally.
                p1 = LuaAPI.xlua_tointeger(L, __gen_error + 2);
                        
                // The first result, one above the handler, becomes the returned Dictionary<string,
                // object>. Reading it after the out value is fine because both stay on the stack
                // until the truncation.
                System.Collections.Generic.Dictionary<string, object> __gen_ret = (System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.Dictionary<string, object>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns an enum: the result is filled through the translator's Get overload with an out
        /// local, instead of GetObject followed by a cast.
        /// </summary>
        public DragonBones.ArmatureType __Gen_Delegate_Imp756(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                // The local starts unassigned and is filled by the out argument of Get on the next
                // line.
                DragonBones.ArmatureType __gen_ret;
                translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same one-argument, enum-returning shape as the ArmatureType variant, with
        /// DragonBones.DisplayType as the result.
        /// </summary>
        public DragonBones.DisplayType __Gen_Delegate_Imp757(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                DragonBones.DisplayType __gen_ret;
                translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument; the result is read as the DragonBones.BoundingBoxType enum through
        /// the typed Get.
        /// </summary>
        public DragonBones.BoundingBoxType __Gen_Delegate_Imp758(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                DragonBones.BoundingBoxType __gen_ret;
                translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument; the result is read as the DragonBones.ActionType enum through the
        /// typed Get.
        /// </summary>
        public DragonBones.ActionType __Gen_Delegate_Imp759(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                DragonBones.ActionType __gen_ret;
                translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument; the result is read as the DragonBones.BlendMode enum through the
        /// typed Get.
        /// </summary>
        public DragonBones.BlendMode __Gen_Delegate_Imp760(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                DragonBones.BlendMode __gen_ret;
                translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Unsigned on both sides: the third parameter is pushed with the unsigned push, and the
        /// result is read back with the matching unsigned read.
        /// </summary>
        public uint __Gen_Delegate_Imp761(object p0, object p1, uint p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushuint(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                // The result is read directly from the stack as uint, with no translator or boxing
                // involved.
                uint __gen_ret = LuaAPI.xlua_touint(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes eleven parameters: an object, nine floats and another object. It returns nothing,
        /// so no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp762(object p0, float p1, float p2, float p3, float p4, float p5, float p6, float p7, float p8, float p9, object p10)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The nine floats are pushed p1 through p9 in order as Lua numbers; Lua sees them
                // as its second to tenth arguments.
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                LuaAPI.lua_pushnumber(L, p6);
                LuaAPI.lua_pushnumber(L, p7);
                LuaAPI.lua_pushnumber(L, p8);
                LuaAPI.lua_pushnumber(L, p9);
                translator.PushAny(L, p10);
                
                // The count 11 is 1 object plus 9 numbers plus 1 object. With zero results
                // requested, only the handler remains above the earlier top, and the truncation
                // removes it.
                PCall(L, 11, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Five arguments with the int pushed as a Lua integer between the object pushes; no result
        /// is requested.
        /// </summary>
        public void __Gen_Delegate_Imp763(object p0, object p1, int p2, object p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                
                // The count 5 matches the pushes above; the truncation that follows is still
                // needed to remove the error handler.
                PCall(L, 5, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Six arguments, including an int and a DragonBones.ActionType enum pushed through the
        /// typed Push; no result.
        /// </summary>
        public void __Gen_Delegate_Imp764(object p0, object p1, int p2, DragonBones.ActionType p3, object p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.Push(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                
                // The count 6 is two objects, an int, the enum and two more objects.
                PCall(L, 6, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Two objects and a float; the single result is converted to DragonBones.ArmatureData.
        /// </summary>
        public DragonBones.ArmatureData __Gen_Delegate_Imp765(object p0, object p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                DragonBones.ArmatureData __gen_ret = (DragonBones.ArmatureData)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.ArmatureData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects and an int pushed as a Lua integer; the result is converted to
        /// DragonBones.SlotData.
        /// </summary>
        public DragonBones.SlotData __Gen_Delegate_Imp766(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                DragonBones.SlotData __gen_ret = (DragonBones.SlotData)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.SlotData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns DragonBones.DisplayData like the three-argument variant at the top of the class,
        /// but passes only two arguments.
        /// </summary>
        public DragonBones.DisplayData __Gen_Delegate_Imp767(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                DragonBones.DisplayData __gen_ret = (DragonBones.DisplayData)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.DisplayData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments; the result is requested as DragonBones.BoundingBoxData.
        /// </summary>
        public DragonBones.BoundingBoxData __Gen_Delegate_Imp768(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                DragonBones.BoundingBoxData __gen_ret = (DragonBones.BoundingBoxData)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.BoundingBoxData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments; the result is requested as DragonBones.PolygonBoundingBoxData
        /// itself, not a base type.
        /// </summary>
        public DragonBones.PolygonBoundingBoxData __Gen_Delegate_Imp769(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                DragonBones.PolygonBoundingBoxData __gen_ret = (DragonBones.PolygonBoundingBoxData)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.PolygonBoundingBoxData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Nine parameters of five kinds, each pushed with the routine for its type; one result
        /// converted to DragonBones.TimelineData.
        /// </summary>
        public DragonBones.TimelineData __Gen_Delegate_Imp770(object p0, object p1, object p2, object p3, DragonBones.TimelineType p4, bool p5, bool p6, uint p7, object p8)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.Push(L, p4);
                // Both bool parameters become Lua booleans, not numbers.
                LuaAPI.lua_pushboolean(L, p5);
                LuaAPI.lua_pushboolean(L, p6);
                LuaAPI.xlua_pushuint(L, p7);
                translator.PushAny(L, p8);
                
                // The count 9 is four objects, the enum, two booleans, the uint and a final
                // object.
                PCall(L, 9, 1, __gen_error);
                DragonBones.TimelineData __gen_ret = (DragonBones.TimelineData)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.TimelineData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns an int read directly from the stack, after pushing two objects and two Lua
        /// integers.
        /// </summary>
        public int __Gen_Delegate_Imp771(object p0, object p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 1, __gen_error);
                // The single result is read as an integer one slot above the handler.
                int __gen_ret = LuaAPI.xlua_tointeger(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five arguments with the DragonBones.ActionType enum in the third position; the result is
        /// requested as List&lt;DragonBones.ActionData&gt;.
        /// </summary>
        public System.Collections.Generic.List<DragonBones.ActionData> __Gen_Delegate_Imp772(object p0, object p1, DragonBones.ActionType p2, object p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                
                PCall(L, 5, 1, __gen_error);
                System.Collections.Generic.List<DragonBones.ActionData> __gen_ret = (System.Collections.Generic.List<DragonBones.ActionData>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<DragonBones.ActionData>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three objects and a float go in; the result comes back as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp773(object p0, object p1, object p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                
                PCall(L, 4, 1, __gen_error);
                // lua_toboolean applies Lua truthiness: only nil and false give false. Any other
                // value, including the number 0 or an empty string, gives true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; the single result is converted to UnityEngine.Mesh.
        /// </summary>
        public UnityEngine.Mesh __Gen_Delegate_Imp774()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                PCall(L, 0, 1, __gen_error);
                UnityEngine.Mesh __gen_ret = (UnityEngine.Mesh)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.Mesh));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument; the result is read as the DragonBones.SortingMode enum through the
        /// typed Get.
        /// </summary>
        public DragonBones.SortingMode __Gen_Delegate_Imp775(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                DragonBones.SortingMode __gen_ret;
                translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an object and a DragonBones.SortingMode enum and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp776(object p0, DragonBones.SortingMode p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                // Two arguments, zero results; the truncation that follows only removes the
                // handler.
                PCall(L, 2, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// One object argument; the result is requested as DragonBones.ColorTransform.
        /// </summary>
        public DragonBones.ColorTransform __Gen_Delegate_Imp777(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                DragonBones.ColorTransform __gen_ret = (DragonBones.ColorTransform)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.ColorTransform));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument; the result is requested as UnityEngine.Rendering.SortingGroup.
        /// </summary>
        public UnityEngine.Rendering.SortingGroup __Gen_Delegate_Imp778(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                UnityEngine.Rendering.SortingGroup __gen_ret = (UnityEngine.Rendering.SortingGroup)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.Rendering.SortingGroup));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; the single result is requested as DragonBones.UnityFactory.
        /// </summary>
        public DragonBones.UnityFactory __Gen_Delegate_Imp779()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                PCall(L, 0, 1, __gen_error);
                DragonBones.UnityFactory __gen_ret = (DragonBones.UnityFactory)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.UnityFactory));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three object arguments; the result is requested as DragonBones.TextureAtlasData.
        /// </summary>
        public DragonBones.TextureAtlasData __Gen_Delegate_Imp780(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                DragonBones.TextureAtlasData __gen_ret = (DragonBones.TextureAtlasData)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.TextureAtlasData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments; the result is requested as DragonBones.Armature.
        /// </summary>
        public DragonBones.Armature __Gen_Delegate_Imp781(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                DragonBones.Armature __gen_ret = (DragonBones.Armature)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.Armature));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four object arguments, all pushed through PushAny; the result is requested as
        /// DragonBones.Slot.
        /// </summary>
        public DragonBones.Slot __Gen_Delegate_Imp782(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                
                PCall(L, 4, 1, __gen_error);
                DragonBones.Slot __gen_ret = (DragonBones.Slot)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.Slot));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Seven arguments, six objects then a bool, with one result converted to
        /// DragonBones.UnityArmatureComponent.
        /// </summary>
        public DragonBones.UnityArmatureComponent __Gen_Delegate_Imp783(object p0, object p1, object p2, object p3, object p4, object p5, bool p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                LuaAPI.lua_pushboolean(L, p6);
                
                // The count 7 must match the six PushAny calls plus the boolean push.
                PCall(L, 7, 1, __gen_error);
                DragonBones.UnityArmatureComponent __gen_ret = (DragonBones.UnityArmatureComponent)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.UnityArmatureComponent));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three object arguments; the result is requested as UnityEngine.GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp784(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects followed by two Lua booleans, with no result requested.
        /// </summary>
        public void __Gen_Delegate_Imp785(object p0, object p1, bool p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                
                PCall(L, 4, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Extends the object, object, float shape of the earlier DragonBonesData variant with a
        /// bool before two floats, for five arguments in all.
        /// </summary>
        public DragonBones.DragonBonesData __Gen_Delegate_Imp786(object p0, object p1, bool p2, float p3, float p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                
                // The count 5 is two objects, the boolean and two numbers.
                PCall(L, 5, 1, __gen_error);
                DragonBones.DragonBonesData __gen_ret = (DragonBones.DragonBonesData)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.DragonBonesData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three objects, a float and a bool, with the result requested as
        /// DragonBones.UnityTextureAtlasData.
        /// </summary>
        public DragonBones.UnityTextureAtlasData __Gen_Delegate_Imp787(object p0, object p1, object p2, float p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                
                PCall(L, 5, 1, __gen_error);
                DragonBones.UnityTextureAtlasData __gen_ret = (DragonBones.UnityTextureAtlasData)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.UnityTextureAtlasData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Ten arguments with no result: eight objects, then a bool and an int.
        /// </summary>
        public void __Gen_Delegate_Imp788(object p0, object p1, object p2, object p3, object p4, object p5, object p6, object p7, bool p8, int p9)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                translator.PushAny(L, p6);
                translator.PushAny(L, p7);
                LuaAPI.lua_pushboolean(L, p8);
                LuaAPI.xlua_pushinteger(L, p9);
                
                // The count 10 is eight PushAny values, the boolean and the Lua integer.
                PCall(L, 10, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Two object arguments; the result is requested as DragonBones.UnityDragonBonesData.
        /// </summary>
        public DragonBones.UnityDragonBonesData __Gen_Delegate_Imp789(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                DragonBones.UnityDragonBonesData __gen_ret = (DragonBones.UnityDragonBonesData)translator.GetObject(L, __gen_error + 1, typeof(DragonBones.UnityDragonBonesData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument; the result is requested as UnityEngine.MeshRenderer.
        /// </summary>
        public UnityEngine.MeshRenderer __Gen_Delegate_Imp790(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                UnityEngine.MeshRenderer __gen_ret = (UnityEngine.MeshRenderer)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.MeshRenderer));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
    }
}
