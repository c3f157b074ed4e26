/*
 * Each method calls the Lua function this bridge refers to, using one fixed C# parameter list.
 * Inside the environment lock it runs the same sequence: pcall_prepare sets up the stack, the
 * arguments are pushed left to right with a push that suits each type, and PCall runs with
 * matching argument and result counts. It then reads results upward from errFunc + 1, converts
 * them to C# values, and trims the stack with lua_settop(L, errFunc - 1). When a method returns a
 * value, that value is the first Lua result and any out or ref parameters take the results after
 * it. The methods share luaEnv, its translator, errorFuncRef and luaReference, and keep nothing
 * between calls beyond locals.
 */
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Pushes sixteen values in parameter order: ten objects through PushAny, three ints as Lua
        /// integers, two floats as Lua numbers, then one more object. A result count of 0 means the
        /// Lua function's return values are dropped.
        /// </summary>
        public void __Gen_Delegate_Imp362(object p0, object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, int p10, int p11, int p12, float p13, float p14, object p15)
        {
            // The lock serializes every use of the shared raw Lua state, so two threads cannot
            // interleave pushes and pops on the same stack.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    // errFunc is the stack index of the error handler pushed here. The function from
			    // luaReference sits just above it, so after the call the first result lands at
			    // errFunc + 1.
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				translator.PushAny(L, p2);
				translator.PushAny(L, p3);
				translator.PushAny(L, p4);
				translator.PushAny(L, p5);
				translator.PushAny(L, p6);
				translator.PushAny(L, p7);
				translator.PushAny(L, p8);
				translator.PushAny(L, p9);
				XLua.LuaDLL.Lua.xlua_pushinteger(L, p10);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p11);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p12);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p13);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p14);
				translator.PushAny(L, p15);
				// The 16 must equal the number of pushes above. One push too many or too few would
				// make Lua take the wrong slot as the function and misalign every argument.
				PCall(L, 16, 0, errFunc);
				// Clears everything from the handler upward. If pcall_prepare returned 5, the
				// stack is cut back to 4, which is its height before this call.
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Seven arguments. The Vector3 goes through the translator's dedicated Vector3 push
        /// instead of PushAny, while the surrounding objects are boxed through PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp363(object p0, object p1, object p2, object p3, object p4, UnityEngine.Vector3 p5, object p6)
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
				translator.PushUnityEngineVector3(L, p5);
				translator.PushAny(L, p6);
				// Seven arguments and zero results, matching the seven pushes above.
				PCall(L, 7, 0, errFunc);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Ten arguments. The three ints take positions 2 to 4 and all other slots hold objects;
        /// the push order must follow the parameter order exactly.
        /// </summary>
        public void __Gen_Delegate_Imp364(object p0, int p1, int p2, int p3, object p4, object p5, object p6, object p7, object p8, object p9)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
				translator.PushAny(L, p4);
				translator.PushAny(L, p5);
				translator.PushAny(L, p6);
				translator.PushAny(L, p7);
				translator.PushAny(L, p8);
				translator.PushAny(L, p9);
				// Ten arguments and no results are read back.
				PCall(L, 10, 0, errFunc);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// One argument goes in, and the three out arrays are filled from the Lua function's first
        /// three return values in order.
        /// </summary>
        public void __Gen_Delegate_Imp365(object p0, out int[] p1, out int[] p2, out int[] p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				// Asks for exactly 3 results. If the Lua function returns fewer values, the
				// missing slots are padded with nil, so the reads below stay within the stack.
				PCall(L, 1, 3, errFunc);
				// With errFunc at 5, p1, p2 and p3 come from slots 6, 7 and 8. The casts throw
				// InvalidCastException if the translator hands back an object of another type.
				p1 = (int[])translator.GetObject(L, errFunc + 1, typeof(int[]));
					p2 = (int[])translator.GetObject(L, errFunc + 2, typeof(int[]));
					p3 = (int[])translator.GetObject(L, errFunc + 3, typeof(int[]));
					// Trimming comes after all reads, because slots above errFunc - 1 are no
					// longer valid once it runs.
					XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The Lua function must return a boolean followed by the new values of both ref vectors.
        /// The incoming p1 and p2 are passed as arguments and then overwritten with results 2 and
        /// 3.
        /// </summary>
        public bool __Gen_Delegate_Imp366(object p0, ref UnityEngine.Vector3 p1, ref UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.PushUnityEngineVector3(L, p1);
					translator.PushUnityEngineVector3(L, p2);
					// Three arguments (object, two vectors) and three results.
					PCall(L, 3, 3, errFunc);
					// Results 2 and 3 are written back into the ref parameters. Result 1 is kept
					// for the return value below.
					translator.Get(L, errFunc + 2, out p1);
					translator.Get(L, errFunc + 3, out p2);
					
					// Uses Lua truthiness: every value except nil and false converts to true, so a
					// returned 0 still gives true.
					bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
					XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
					return __gen_ret;
            }
        }
        
        /// <summary>
        /// Six arguments with three ints in the middle; only one result, a boolean, is taken.
        /// </summary>
        public bool __Gen_Delegate_Imp367(object p0, int p1, int p2, int p3, object p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
				translator.PushAny(L, p4);
				translator.PushAny(L, p5);
				PCall(L, 6, 1, errFunc);
				
				// The single requested result sits at errFunc + 1 and follows the same truthiness
				// rule as the other boolean returns here.
				bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same arguments as the method above, but it takes two results: the boolean first and then
        /// the int for p6.
        /// </summary>
        public bool __Gen_Delegate_Imp368(object p0, int p1, int p2, int p3, object p4, object p5, out int p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
				translator.PushAny(L, p4);
				translator.PushAny(L, p5);
				PCall(L, 6, 2, errFunc);
				// The second Lua result becomes p6. It is read before the boolean, but order makes
				// no difference here because both slots stay valid until lua_settop.
				p6 = XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 2);
						
				bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five arguments and three results. The boolean return is result 1, and p5 and p6 are
        /// results 2 and 3.
        /// </summary>
        public bool __Gen_Delegate_Imp369(object p0, int p1, int p2, int p3, object p4, out int p5, out int p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
				translator.PushAny(L, p4);
				PCall(L, 5, 3, errFunc);
				// With errFunc at 5, p5 is read from slot 7 and p6 from slot 8.
				p5 = XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 2);
					p6 = XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 3);
						
				bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// The ints are interleaved with objects (positions 2 and 5), so each push uses the call
        /// that matches that parameter's type.
        /// </summary>
        public void __Gen_Delegate_Imp370(object p0, int p1, object p2, object p3, int p4, object p5, object p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
				translator.PushAny(L, p3);
				XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
                translator.PushAny(L, p5);
				translator.PushAny(L, p6);
				// Seven pushes and seven arguments, with no results.
				PCall(L, 7, 0, errFunc);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four consecutive ints follow the first object, and two objects close the list.
        /// </summary>
        public void __Gen_Delegate_Imp371(object p0, int p1, int p2, int p3, int p4, object p5, object p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
                translator.PushAny(L, p5);
				translator.PushAny(L, p6);
				// Seven arguments and no results.
				PCall(L, 7, 0, errFunc);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The single Lua result is converted to HullType through the translator's typed Get, which
        /// writes straight into the local.
        /// </summary>
        public HullType __Gen_Delegate_Imp372(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				PCall(L, 1, 1, errFunc);
				// Declaration and read share one line. The value must be fetched before lua_settop
				// discards slot errFunc + 1.
				HullType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// The HullType argument goes through the typed translator.Push instead of PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp373(object p0, HullType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.Push(L, p1);
				// Two arguments and no results.
				PCall(L, 2, 0, errFunc);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The first Lua result is converted by GetObject into a GameObject array and then cast.
        /// </summary>
        public UnityEngine.GameObject[] __Gen_Delegate_Imp374(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				PCall(L, 2, 1, errFunc);
				// The cast throws InvalidCastException if the object returned is not a GameObject
				// array.
				UnityEngine.GameObject[] __gen_ret = (UnityEngine.GameObject[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject[]));
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two arguments. The two out Vector3 arrays take the first and second Lua results in that
        /// order.
        /// </summary>
        public void __Gen_Delegate_Imp375(object p0, object p1, out UnityEngine.Vector3[] p2, out UnityEngine.Vector3[] p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				PCall(L, 2, 2, errFunc);
				// p2 comes from errFunc + 1 and p3 from errFunc + 2, matching the 2 results
				// requested above.
				p2 = (UnityEngine.Vector3[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Vector3[]));
					p3 = (UnityEngine.Vector3[])translator.GetObject(L, errFunc + 2, typeof(UnityEngine.Vector3[]));
					XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four arguments. The single Lua result is converted to an IList of IHull and delivered
        /// through the out parameter instead of a return value.
        /// </summary>
        public void __Gen_Delegate_Imp376(object p0, object p1, object p2, object p3, out System.Collections.Generic.IList<IHull> p4)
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
				PCall(L, 4, 1, errFunc);
				// GetObject is asked for the interface type, and the result is then cast to it.
				p4 = (System.Collections.Generic.IList<IHull>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.IList<IHull>));
					XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same two-argument, one-result pattern as Imp374, but the array is delivered through an
        /// out parameter.
        /// </summary>
        public void __Gen_Delegate_Imp377(object p0, object p1, out UnityEngine.GameObject[] p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				PCall(L, 2, 1, errFunc);
				p2 = (UnityEngine.GameObject[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject[]));
					XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Three arguments, the last a Vector3, and four out arrays. The first two results are
        /// Vector4 arrays and the last two are Vector2 arrays.
        /// </summary>
        public void __Gen_Delegate_Imp378(object p0, object p1, UnityEngine.Vector3 p2, out UnityEngine.Vector4[] p3, out UnityEngine.Vector4[] p4, out UnityEngine.Vector2[] p5, out UnityEngine.Vector2[] p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				translator.PushUnityEngineVector3(L, p2);
				
				// Four results are requested for four out parameters. With errFunc at 5 they
				// occupy slots 6 to 9.
				PCall(L, 3, 4, errFunc);
				// Each out array is read from its own offset, 1 to 4. Changing the order of the
				// Lua returns would swap which array each out receives.
				p3 = (UnityEngine.Vector4[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Vector4[]));
					p4 = (UnityEngine.Vector4[])translator.GetObject(L, errFunc + 2, typeof(UnityEngine.Vector4[]));
					p5 = (UnityEngine.Vector2[])translator.GetObject(L, errFunc + 3, typeof(UnityEngine.Vector2[]));
					p6 = (UnityEngine.Vector2[])translator.GetObject(L, errFunc + 4, typeof(UnityEngine.Vector2[]));
					XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Three objects and one float go in. The float is widened to a Lua number, and the one
        /// result is cast to ShatterTool.
        /// </summary>
        public ShatterTool __Gen_Delegate_Imp379(object p0, object p1, object p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				translator.PushAny(L, p2);
				XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                PCall(L, 4, 1, errFunc);
				// The cast throws InvalidCastException if the object returned is not a
				// ShatterTool.
				ShatterTool __gen_ret = (ShatterTool)translator.GetObject(L, errFunc + 1, typeof(ShatterTool));
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// The three ref floats are sent as arguments and replaced with the Lua function's three
        /// return values. The Vector2 goes through its dedicated push.
        /// </summary>
        public void __Gen_Delegate_Imp380(object p0, UnityEngine.Vector2 p1, ref float p2, ref float p3, ref float p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.PushUnityEngineVector2(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p4);
                // Five arguments and three results, with one result for each ref float.
                PCall(L, 5, 3, errFunc);
				// lua_tonumber yields a double, so the cast to float rounds it. For example, 0.1
				// as a double becomes the nearest float.
				p2 = (float)XLua.LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                    p3 = (float)XLua.LuaDLL.Lua.lua_tonumber(L, errFunc + 2);
                    p4 = (float)XLua.LuaDLL.Lua.lua_tonumber(L, errFunc + 3);
                    XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes three floats as Lua numbers and builds the returned Color from the single Lua
        /// result.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp381(float p0, float p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                PCall(L, 3, 1, errFunc);
				// The typed Get writes the Color into the local. The translator is fetched above
				// only for this read, since no argument needs it.
				UnityEngine.Color __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and converts its one result to a Color.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp382()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    // A count of zero matches the absence of pushes, so the function itself sits right
			    // above the handler.
			    PCall(L, 0, 1, errFunc);
				UnityEngine.Color __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// Like Imp366 with a single ref vector: the Lua function returns the boolean first and the
        /// new vector second.
        /// </summary>
        public bool __Gen_Delegate_Imp383(object p0, ref UnityEngine.Vector3 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.PushUnityEngineVector3(L, p1);
					PCall(L, 2, 2, errFunc);
					// The second result replaces p1. The boolean at errFunc + 1 is read next,
					// before the stack is trimmed.
					translator.Get(L, errFunc + 2, out p1);
					
					bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
					XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
					return __gen_ret;
            }
        }
        
        /// <summary>
        /// The Painter_BrushMode value is pushed with the typed translator.Push, and nothing is
        /// read back.
        /// </summary>
        public void __Gen_Delegate_Imp384(object p0, Painter_BrushMode p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.Push(L, p1);
				PCall(L, 2, 0, errFunc);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same two-argument, no-result shape as Imp384, this time with a uTools.Trigger as the
        /// second argument.
        /// </summary>
        public void __Gen_Delegate_Imp385(object p0, uTools.Trigger p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.Push(L, p1);
				PCall(L, 2, 0, errFunc);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Three floats and a uTools.EaseType go in, and one number comes back as a float.
        /// </summary>
        public float __Gen_Delegate_Imp386(float p0, float p1, float p2, uTools.EaseType p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                translator.Push(L, p3);
				PCall(L, 4, 1, errFunc);
				
				// The double from Lua is narrowed to float. A non-numeric result is converted by
				// lua_tonumber rather than raising an error here.
				float __gen_ret = (float)XLua.LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes an object, a float as a Lua number and a bool as a Lua boolean, then calls with
        /// three arguments and no results.
        /// </summary>
        public void __Gen_Delegate_Imp387(object p0, float p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
                PCall(L, 3, 0, errFunc);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// One object goes in and one Color comes out, read through the typed Get.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp388(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				PCall(L, 1, 1, errFunc);
				UnityEngine.Color __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two floats and two Colors follow the first object. The single result is cast to
        /// uTools.uTweenColor.
        /// </summary>
        public uTools.uTweenColor __Gen_Delegate_Imp389(object p0, float p1, float p2, UnityEngine.Color p3, UnityEngine.Color p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                // Colors use the translator's dedicated Color push, in parameter order p3 then p4.
                translator.PushUnityEngineColor(L, p3);
				translator.PushUnityEngineColor(L, p4);
				PCall(L, 5, 1, errFunc);
				uTools.uTweenColor __gen_ret = (uTools.uTweenColor)translator.GetObject(L, errFunc + 1, typeof(uTools.uTweenColor));
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects and a Color are passed, and no results are read.
        /// </summary>
        public void __Gen_Delegate_Imp390(object p0, object p1, UnityEngine.Color p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				translator.PushUnityEngineColor(L, p2);
				PCall(L, 3, 0, errFunc);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The uTools.PlayDirection argument uses the typed Push, and nothing is returned.
        /// </summary>
        public void __Gen_Delegate_Imp391(object p0, uTools.PlayDirection p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.Push(L, p1);
				PCall(L, 2, 0, errFunc);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Pushes an object, two Vector3 values and two floats, five arguments in all, then casts
        /// the one result to uTools.uTweenPosition.
        /// </summary>
        public uTools.uTweenPosition __Gen_Delegate_Imp392(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, float p3, float p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.PushUnityEngineVector3(L, p1);
				translator.PushUnityEngineVector3(L, p2);
				XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p4);
                PCall(L, 5, 1, errFunc);
				uTools.uTweenPosition __gen_ret = (uTools.uTweenPosition)translator.GetObject(L, errFunc + 1, typeof(uTools.uTweenPosition));
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// The Quaternion goes through its dedicated translator push, and the call takes no
        /// results.
        /// </summary>
        public void __Gen_Delegate_Imp393(object p0, UnityEngine.Quaternion p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.PushUnityEngineQuaternion(L, p1);
				PCall(L, 2, 0, errFunc);
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same five-argument layout as Imp392; only the target type of the result cast differs.
        /// </summary>
        public uTools.uTweenRotation __Gen_Delegate_Imp394(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, float p3, float p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.PushUnityEngineVector3(L, p1);
				translator.PushUnityEngineVector3(L, p2);
				XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p4);
                PCall(L, 5, 1, errFunc);
				uTools.uTweenRotation __gen_ret = (uTools.uTweenRotation)translator.GetObject(L, errFunc + 1, typeof(uTools.uTweenRotation));
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same five-argument layout again, with the result cast to uTools.uTweenScale.
        /// </summary>
        public uTools.uTweenScale __Gen_Delegate_Imp395(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, float p3, float p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				translator.PushUnityEngineVector3(L, p1);
				translator.PushUnityEngineVector3(L, p2);
				XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p4);
                PCall(L, 5, 1, errFunc);
				uTools.uTweenScale __gen_ret = (uTools.uTweenScale)translator.GetObject(L, errFunc + 1, typeof(uTools.uTweenScale));
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object goes in and one result comes back, cast to Slider.
        /// </summary>
        public UnityEngine.UI.Slider __Gen_Delegate_Imp396(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				PCall(L, 1, 1, errFunc);
				UnityEngine.UI.Slider __gen_ret = (UnityEngine.UI.Slider)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.UI.Slider));
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and four floats make five arguments. The result is cast to
        /// uTools.uTweenSlider.
        /// </summary>
        public uTools.uTweenSlider __Gen_Delegate_Imp397(object p0, float p1, float p2, float p3, float p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p4);
                PCall(L, 5, 1, errFunc);
				uTools.uTweenSlider __gen_ret = (uTools.uTweenSlider)translator.GetObject(L, errFunc + 1, typeof(uTools.uTweenSlider));
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object goes in and the single result is cast to Text.
        /// </summary>
        public UnityEngine.UI.Text __Gen_Delegate_Imp398(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				PCall(L, 1, 1, errFunc);
				UnityEngine.UI.Text __gen_ret = (UnityEngine.UI.Text)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.UI.Text));
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same object-plus-four-floats layout as Imp397, with the result cast to
        /// uTools.uTweenText.
        /// </summary>
        public uTools.uTweenText __Gen_Delegate_Imp399(object p0, float p1, float p2, float p3, float p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p4);
                PCall(L, 5, 1, errFunc);
				uTools.uTweenText __gen_ret = (uTools.uTweenText)translator.GetObject(L, errFunc + 1, typeof(uTools.uTweenText));
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object goes in. The single result is converted by GetObject to a List of Tween and
        /// then cast.
        /// </summary>
        public System.Collections.Generic.List<DG.Tweening.Tween> __Gen_Delegate_Imp400(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
			    int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
                ObjectTranslator translator = luaEnv.translator;
			    translator.PushAny(L, p0);
				PCall(L, 1, 1, errFunc);
				// The cast throws InvalidCastException if the converted object is not that exact
				// list type.
				System.Collections.Generic.List<DG.Tweening.Tween> __gen_ret = (System.Collections.Generic.List<DG.Tweening.Tween>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<DG.Tweening.Tween>));
				XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
        
    }
}
