/*
 * Each public method below forwards a call from C# into the one Lua function this bridge holds,
 * then converts that function's single result, if there is one, back to a C# type. Every method
 * runs the same sequence while holding the Lua environment lock. It prepares a protected call from
 * errorFuncRef and luaReference, pushes the C# arguments in parameter order and runs PCall with
 * the argument and result counts. It then reads the result at _fc + 1 and cuts the stack back to
 * _fc - 1. All methods share luaEnv, its raw state, its translator and the two references; they
 * differ only in parameter list, in how each argument is pushed and in how the result is read.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with eight arguments and returns its result as an Int32. Objects
        /// go through the translator and floats are pushed as Lua numbers, all in C# parameter
        /// order, so p0 becomes the function's first parameter and p7 its eighth.
        /// </summary>
        public Int32 __Gen_Delegate_Imp708(object p0, float p1, float p2, float p3, float p4, object p5, object p6, object p7)
        {
            // The lock serializes use of the single raw Lua state. Pushing, calling, reading and
            // truncating form one stack sequence; if another thread's stack work interleaved, _fc
            // and _fc + 1 could point at values that are not this call's.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // _fc anchors the whole call: the result is read one slot above it and the cleanup
                // cuts the stack to one slot below it. It must therefore be taken before any
                // argument is pushed.
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // PushAny chooses the Lua representation from the runtime value of p0, so this
                // method does no type dispatch of its own for object parameters.
                translator.PushAny(L, p0);
                // lua_pushnumber takes the float widened to double, so Lua receives an ordinary
                // number value.
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p4);
                translator.PushAny(L, p5);
                translator.PushAny(L, p6);
                translator.PushAny(L, p7);
                
                // The 8 must equal the number of values pushed after pcall_prepare: one object,
                // four floats and three objects. A different count would shift which stack slot is
                // treated as the function. The 1 asks for a single result.
                PCall(L, 8, 1, _fc);
                
                
                // The result has to be read before lua_settop runs, because truncating the stack
                // discards the result slot.
                var __gen_ret = LuaAPI.xlua_tointeger(L, _fc + 1);
                
                
                // Truncating to _fc - 1 removes the result together with every slot added since
                // pcall_prepare, so the stack returns to its height before the call and repeated
                // calls do not make it grow.
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object argument and returns the Lua result as a List&lt;object&gt;. If the
        /// translator hands back an object of another type, the cast throws InvalidCastException; a
        /// null result stays null.
        /// </summary>
        public List<object> __Gen_Delegate_Imp709(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // One value was pushed, so nargs is 1. The result count stays 1 because the method
                // returns a value.
                PCall(L, 1, 1, _fc);
                
                
                // GetObject is told the wanted type, and the cast only gives that object its
                // static type. Both must name the same type, or a correctly converted value could
                // still fail the cast.
                var __gen_ret = (List<object>)translator.GetObject(L, _fc + 1, typeof(List<object>));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Has the same single-argument shape as the previous method but returns
        /// DragonBones.SlotData. Only the type passed to GetObject and the cast target differ.
        /// </summary>
        public DragonBones.SlotData __Gen_Delegate_Imp710(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, _fc);
                
                
                // typeof(DragonBones.SlotData) and the cast target must stay identical, as in
                // every object-returning method here.
                var __gen_ret = (DragonBones.SlotData)translator.GetObject(L, _fc + 1, typeof(DragonBones.SlotData));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object to Lua and converts the result to List&lt;DragonBones.DisplayData&gt;.
        /// </summary>
        public List<DragonBones.DisplayData> __Gen_Delegate_Imp711(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, _fc);
                
                
                var __gen_ret = (List<DragonBones.DisplayData>)translator.GetObject(L, _fc + 1, typeof(List<DragonBones.DisplayData>));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object to Lua and returns the result as DragonBones.BoundingBoxData.
        /// </summary>
        public DragonBones.BoundingBoxData __Gen_Delegate_Imp712(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, _fc);
                
                
                var __gen_ret = (DragonBones.BoundingBoxData)translator.GetObject(L, _fc + 1, typeof(DragonBones.BoundingBoxData));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object argument and returns DragonBones.Armature. The methods for four and
        /// five object arguments further down return the same type.
        /// </summary>
        public DragonBones.Armature __Gen_Delegate_Imp713(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, _fc);
                
                
                var __gen_ret = (DragonBones.Armature)translator.GetObject(L, _fc + 1, typeof(DragonBones.Armature));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes three object arguments and returns DragonBones.TextureData.
        /// </summary>
        public DragonBones.TextureData __Gen_Delegate_Imp714(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                // nargs is 3, one for each PushAny above. Adding or removing a parameter means
                // changing this count too.
                PCall(L, 3, 1, _fc);
                
                
                var __gen_ret = (DragonBones.TextureData)translator.GetObject(L, _fc + 1, typeof(DragonBones.TextureData));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes six object arguments and returns a bool made from the Lua result.
        /// </summary>
        public bool __Gen_Delegate_Imp715(object p0, object p1, object p2, object p3, object p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                
                PCall(L, 6, 1, _fc);
                
                
                // lua_toboolean follows Lua truthiness: only nil and false give false. A Lua
                // result of 0 therefore returns true, and a Lua function that returns no value
                // gives false.
                var __gen_ret = LuaAPI.lua_toboolean(L, _fc + 1);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes four object arguments and returns DragonBones.Armature. It differs from the
        /// one-argument Armature method only in the count of pushes and the nargs of 4.
        /// </summary>
        public DragonBones.Armature __Gen_Delegate_Imp716(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                
                PCall(L, 4, 1, _fc);
                
                
                var __gen_ret = (DragonBones.Armature)translator.GetObject(L, _fc + 1, typeof(DragonBones.Armature));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes five object arguments and returns the result as plain object. Because
        /// typeof(System.Object) is requested there is no cast, so the C# type of the returned
        /// value is whatever the translator makes of the Lua value.
        /// </summary>
        public object __Gen_Delegate_Imp717(object p0, object p1, object p2, object p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                
                // Five pushes match nargs 5. The single result is still read from _fc + 1 whatever
                // its Lua type.
                PCall(L, 5, 1, _fc);
                
                
                var __gen_ret = translator.GetObject(L, _fc + 1, typeof(System.Object));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes three objects and a float and returns DragonBones.DragonBonesData. The float is
        /// pushed last, so the Lua function receives it as its fourth parameter.
        /// </summary>
        public DragonBones.DragonBonesData __Gen_Delegate_Imp718(object p0, object p1, object p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                
                // nargs 4 counts the three objects plus the float.
                PCall(L, 4, 1, _fc);
                
                
                var __gen_ret = (DragonBones.DragonBonesData)translator.GetObject(L, _fc + 1, typeof(DragonBones.DragonBonesData));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes four objects and a float and returns DragonBones.TextureAtlasData. Because of the
        /// push order, the float is the fifth Lua parameter.
        /// </summary>
        public DragonBones.TextureAtlasData __Gen_Delegate_Imp719(object p0, object p1, object p2, object p3, float p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p4);
                
                PCall(L, 5, 1, _fc);
                
                
                var __gen_ret = (DragonBones.TextureAtlasData)translator.GetObject(L, _fc + 1, typeof(DragonBones.TextureAtlasData));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two objects and returns DragonBones.DragonBonesData. It is the two-argument form,
        /// with no float, of the earlier DragonBonesData method.
        /// </summary>
        public DragonBones.DragonBonesData __Gen_Delegate_Imp720(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _fc);
                
                
                var __gen_ret = (DragonBones.DragonBonesData)translator.GetObject(L, _fc + 1, typeof(DragonBones.DragonBonesData));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two objects and converts the Lua result to
        /// List&lt;DragonBones.TextureAtlasData&gt;.
        /// </summary>
        public List<DragonBones.TextureAtlasData> __Gen_Delegate_Imp721(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _fc);
                
                
                var __gen_ret = (List<DragonBones.TextureAtlasData>)translator.GetObject(L, _fc + 1, typeof(List<DragonBones.TextureAtlasData>));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes three objects and returns DragonBones.ArmatureData.
        /// </summary>
        public DragonBones.ArmatureData __Gen_Delegate_Imp722(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, _fc);
                
                
                var __gen_ret = (DragonBones.ArmatureData)translator.GetObject(L, _fc + 1, typeof(DragonBones.ArmatureData));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes five objects and returns DragonBones.Armature, which makes it the widest of the
        /// Armature-returning methods.
        /// </summary>
        public DragonBones.Armature __Gen_Delegate_Imp723(object p0, object p1, object p2, object p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                
                PCall(L, 5, 1, _fc);
                
                
                var __gen_ret = (DragonBones.Armature)translator.GetObject(L, _fc + 1, typeof(DragonBones.Armature));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes three objects and an int and returns nothing. The Lua function's return values, if
        /// any, are not read.
        /// </summary>
        public void __Gen_Delegate_Imp724(object p0, object p1, object p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                // xlua_pushinteger pushes p3 as a Lua integer instead of going through PushAny or
                // lua_pushnumber.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                // The result count is 0 because nothing is read back. The lua_settop below is
                // still needed to drop the slots added by pcall_prepare.
                PCall(L, 4, 0, _fc);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
            }
        }
        
        /// <summary>
        /// Takes six objects and an int and returns a bool by Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp725(object p0, object p1, object p2, object p3, object p4, object p5, int p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p6);
                
                // nargs 7 counts the six objects and the integer p6, which is pushed last.
                PCall(L, 7, 1, _fc);
                
                
                var __gen_ret = LuaAPI.lua_toboolean(L, _fc + 1);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes three objects, a bool and one more object, and returns a bool. p3 is pushed with
        /// lua_pushboolean between the object pushes, so it reaches Lua as the fourth parameter.
        /// </summary>
        public bool __Gen_Delegate_Imp726(object p0, object p1, object p2, bool p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p3);
                translator.PushAny(L, p4);
                
                // Five values are pushed in total, one of them the Lua boolean.
                PCall(L, 5, 1, _fc);
                
                
                var __gen_ret = LuaAPI.lua_toboolean(L, _fc + 1);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes the same first four parameters as the previous method but has no trailing object,
        /// so nargs drops to 4.
        /// </summary>
        public bool __Gen_Delegate_Imp727(object p0, object p1, object p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p3);
                
                PCall(L, 4, 1, _fc);
                
                
                var __gen_ret = LuaAPI.lua_toboolean(L, _fc + 1);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and converts the Lua result to Dictionary&lt;string,
        /// DragonBones.DragonBonesData&gt;.
        /// </summary>
        public Dictionary<string, DragonBones.DragonBonesData> __Gen_Delegate_Imp728(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, _fc);
                
                
                var __gen_ret = (Dictionary<string, DragonBones.DragonBonesData>)translator.GetObject(L, _fc + 1, typeof(Dictionary<string, DragonBones.DragonBonesData>));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns a dictionary whose values are lists. GetObject is asked for
        /// the full nested generic type, and the cast must name exactly the same type.
        /// </summary>
        public Dictionary<string, List<DragonBones.TextureAtlasData>> __Gen_Delegate_Imp729(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, _fc);
                
                
                var __gen_ret = (Dictionary<string, List<DragonBones.TextureAtlasData>>)translator.GetObject(L, _fc + 1, typeof(Dictionary<string, List<DragonBones.TextureAtlasData>>));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two objects and returns DragonBones.Matrix. Three methods here return Matrix and
        /// differ only in their parameters.
        /// </summary>
        public DragonBones.Matrix __Gen_Delegate_Imp730(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _fc);
                
                
                var __gen_ret = (DragonBones.Matrix)translator.GetObject(L, _fc + 1, typeof(DragonBones.Matrix));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two objects and an int and returns DragonBones.Matrix. The int is pushed as a Lua
        /// integer and is the third Lua parameter.
        /// </summary>
        public DragonBones.Matrix __Gen_Delegate_Imp731(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                // nargs 3 counts the two objects plus the integer.
                PCall(L, 3, 1, _fc);
                
                
                var __gen_ret = (DragonBones.Matrix)translator.GetObject(L, _fc + 1, typeof(DragonBones.Matrix));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes a single object and returns DragonBones.Matrix.
        /// </summary>
        public DragonBones.Matrix __Gen_Delegate_Imp732(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, _fc);
                
                
                var __gen_ret = (DragonBones.Matrix)translator.GetObject(L, _fc + 1, typeof(DragonBones.Matrix));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object, two floats, another object and a bool, and returns nothing. Each value
        /// is pushed with the call that matches its C# type, in parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp733(object p0, float p1, float p2, object p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                translator.PushAny(L, p3);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p4);
                
                // Five values were pushed, and 0 results are requested because nothing is read
                // back.
                PCall(L, 5, 0, _fc);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
            }
        }
        
        /// <summary>
        /// Takes two objects and returns DragonBones.Transform.
        /// </summary>
        public DragonBones.Transform __Gen_Delegate_Imp734(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _fc);
                
                
                var __gen_ret = (DragonBones.Transform)translator.GetObject(L, _fc + 1, typeof(DragonBones.Transform));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns DragonBones.Transform.
        /// </summary>
        public DragonBones.Transform __Gen_Delegate_Imp735(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, _fc);
                
                
                var __gen_ret = (DragonBones.Transform)translator.GetObject(L, _fc + 1, typeof(DragonBones.Transform));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two objects and converts the Lua result to List&lt;DragonBones.TimelineData&gt;.
        /// </summary>
        public List<DragonBones.TimelineData> __Gen_Delegate_Imp736(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _fc);
                
                
                var __gen_ret = (List<DragonBones.TimelineData>)translator.GetObject(L, _fc + 1, typeof(List<DragonBones.TimelineData>));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two objects and returns List&lt;int&gt;. The whole list comes from GetObject; the
        /// single integer-reading call used elsewhere is not used here.
        /// </summary>
        public List<int> __Gen_Delegate_Imp737(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _fc);
                
                
                var __gen_ret = (List<int>)translator.GetObject(L, _fc + 1, typeof(List<int>));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two objects and returns DragonBones.BoneData.
        /// </summary>
        public DragonBones.BoneData __Gen_Delegate_Imp738(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _fc);
                
                
                var __gen_ret = (DragonBones.BoneData)translator.GetObject(L, _fc + 1, typeof(DragonBones.BoneData));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two objects and returns DragonBones.SlotData. It is the two-argument counterpart
        /// of the one-argument SlotData method near the top.
        /// </summary>
        public DragonBones.SlotData __Gen_Delegate_Imp739(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _fc);
                
                
                var __gen_ret = (DragonBones.SlotData)translator.GetObject(L, _fc + 1, typeof(DragonBones.SlotData));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two objects and returns DragonBones.ConstraintData.
        /// </summary>
        public DragonBones.ConstraintData __Gen_Delegate_Imp740(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _fc);
                
                
                var __gen_ret = (DragonBones.ConstraintData)translator.GetObject(L, _fc + 1, typeof(DragonBones.ConstraintData));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two objects and returns DragonBones.SkinData.
        /// </summary>
        public DragonBones.SkinData __Gen_Delegate_Imp741(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _fc);
                
                
                var __gen_ret = (DragonBones.SkinData)translator.GetObject(L, _fc + 1, typeof(DragonBones.SkinData));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes four objects and returns DragonBones.MeshDisplayData. nargs is 4, one for each
        /// PushAny.
        /// </summary>
        public DragonBones.MeshDisplayData __Gen_Delegate_Imp742(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                
                PCall(L, 4, 1, _fc);
                
                
                var __gen_ret = (DragonBones.MeshDisplayData)translator.GetObject(L, _fc + 1, typeof(DragonBones.MeshDisplayData));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two objects and returns DragonBones.AnimationData.
        /// </summary>
        public DragonBones.AnimationData __Gen_Delegate_Imp743(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _fc);
                
                
                var __gen_ret = (DragonBones.AnimationData)translator.GetObject(L, _fc + 1, typeof(DragonBones.AnimationData));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns DragonBones.ColorTransform. The translator is fetched
        /// only to convert the result, because nothing is pushed.
        /// </summary>
        public DragonBones.ColorTransform __Gen_Delegate_Imp744()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                // nargs is 0, so the prepared function runs with no parameters. Its result still
                // lands at _fc + 1.
                PCall(L, 0, 1, _fc);
                
                
                var __gen_ret = (DragonBones.ColorTransform)translator.GetObject(L, _fc + 1, typeof(DragonBones.ColorTransform));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes six floats and returns an Int32. No translator is fetched, because every argument
        /// is pushed with lua_pushnumber and the result is read as an integer.
        /// </summary>
        public Int32 __Gen_Delegate_Imp745(float p0, float p1, float p2, float p3, float p4, float p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p4);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p5);
                
                // Six lua_pushnumber calls match nargs 6.
                PCall(L, 6, 1, _fc);
                
                
                var __gen_ret = LuaAPI.xlua_tointeger(L, _fc + 1);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes eight floats followed by three objects and returns an Int32.
        /// </summary>
        public Int32 __Gen_Delegate_Imp746(float p0, float p1, float p2, float p3, float p4, float p5, float p6, float p7, object p8, object p9, object p10)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p4);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p5);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p6);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p7);
                translator.PushAny(L, p8);
                translator.PushAny(L, p9);
                translator.PushAny(L, p10);
                
                // nargs 11 is the eight floats plus the three objects. An extra float or object
                // parameter would need this count raised along with it.
                PCall(L, 11, 1, _fc);
                
                
                var __gen_ret = LuaAPI.xlua_tointeger(L, _fc + 1);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes four floats followed by four objects and returns an Int32. Like the first method
        /// it has eight arguments, but the floats come first here, so Lua receives the numbers as
        /// parameters one to four.
        /// </summary>
        public Int32 __Gen_Delegate_Imp747(float p0, float p1, float p2, float p3, object p4, object p5, object p6, object p7)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                translator.PushAny(L, p6);
                translator.PushAny(L, p7);
                
                // nargs 8 counts the four number pushes plus the four object pushes.
                PCall(L, 8, 1, _fc);
                
                
                var __gen_ret = LuaAPI.xlua_tointeger(L, _fc + 1);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two objects and returns DragonBones.ArmatureData. It is the two-argument form of
        /// the three-argument ArmatureData method above.
        /// </summary>
        public DragonBones.ArmatureData __Gen_Delegate_Imp748(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var _fc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _fc);
                
                
                // The same type must appear in the typeof argument and in the cast, so that the
                // translator's conversion and the static return type agree.
                var __gen_ret = (DragonBones.ArmatureData)translator.GetObject(L, _fc + 1, typeof(DragonBones.ArmatureData));
                
                
                XLua.LuaDLL.Lua.lua_settop(L, _fc - 1);
                return __gen_ret;
            }
        }
        
	}
}
