/*
 * Wraps calls from C# delegates into a single Lua function. Each method locks the shared Lua
 * environment, places the error handler and the target function on the stack, and pushes its C#
 * arguments in order. It then runs a protected call and converts any results back into C# values.
 * Every method uses the same stack layout: the index returned by pcall_prepare is the base, and
 * the results start at errFunc + 1. lua_settop(L, errFunc - 1) then restores the stack. The lock,
 * the raw state, the translator and the two references are shared bridge state, so calls on one
 * environment run one at a time.
 */
using System;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
		/// <summary>
		/// Calls the Lua function with two vectors, two floats and a flag, and discards any result.
		/// Stack example: if pcall_prepare returns 5, the function sits at 6 and the five arguments
		/// fill 7 to 11. PCall asks for 0 results, so afterwards the top is 5, and lua_settop(L, 4)
		/// removes the handler as well.
		/// </summary>
		public void __Gen_Delegate_Imp280(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, float p2, float p3, bool p4)
		{
	        // Every bridge method takes luaEnvLock before touching rawL, because all pushes and
	        // reads go through the one stack of that state. The lock statement also releases the
	        // monitor if an exception leaves the block.
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				// errorFuncRef names the error handler and luaReference names the function to
				// call. The returned slot is the base from which every later index in this method
				// is counted.
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                // Vector3 values go through the translator's dedicated Vector3 pusher rather than
                // the generic Push.
                translator.PushUnityEngineVector3(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                // A C# float widens to a Lua number without loss.
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                // The argument count passed here has to equal the number of pushes above, 5.
                // Otherwise the call would start from the wrong stack slot and treat an argument
                // as the function, or the function as an argument.
                PCall(L, 5, 0, errFunc);
                
                // Drops everything from the handler upward, which leaves the stack at the height
                // it had before pcall_prepare.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Same flow as the method above, except that the third argument is a Color sent through
		/// the Color-specific pusher.
		/// </summary>
		public void __Gen_Delegate_Imp281(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, UnityEngine.Color p2, float p3, bool p4)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineVector3(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineColor(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Four arguments: two vectors, a float and a flag. No result is requested, so only the
		/// stack reset follows the call.
		/// </summary>
		public void __Gen_Delegate_Imp282(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, float p2, bool p3)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineVector3(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Pushes a vector, a colour and a float in that order. The Lua function receives them as
		/// its first, second and third parameters.
		/// </summary>
		public void __Gen_Delegate_Imp283(UnityEngine.Vector3 p0, UnityEngine.Color p1, float p2)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineVector3(L, p0);
                translator.PushUnityEngineColor(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                PCall(L, 3, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Two-argument form. With errFunc at 3, the function is at 4 and the arguments at 5 and 6,
		/// and the reset brings the top back to 2.
		/// </summary>
		public void __Gen_Delegate_Imp284(UnityEngine.Vector3 p0, float p1)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineVector3(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                PCall(L, 2, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Bounds and Color both have typed pushers on the translator, so neither goes through the
		/// generic path.
		/// </summary>
		public void __Gen_Delegate_Imp285(UnityEngine.Bounds p0, UnityEngine.Color p1)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineBounds(L, p0);
                translator.PushUnityEngineColor(L, p1);
                
                PCall(L, 2, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Single Bounds argument and no result. PCall gets 1 argument and 0 results.
		/// </summary>
		public void __Gen_Delegate_Imp286(UnityEngine.Bounds p0)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineBounds(L, p0);
                
                PCall(L, 1, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// The first argument arrives typed as object and goes through PushAny. The three
		/// value-type arguments use their typed pushers.
		/// </summary>
		public void __Gen_Delegate_Imp287(object p0, UnityEngine.Vector3 p1, UnityEngine.Color p2, UnityEngine.Vector3 p3)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineColor(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Same pattern with an object followed by two vectors. The argument count of 3 matches the
		/// three pushes.
		/// </summary>
		public void __Gen_Delegate_Imp288(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                
                PCall(L, 3, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Matrix4x4 has no dedicated pusher here and goes through the generic translator.Push. The
		/// other three arguments use typed pushers.
		/// </summary>
		public void __Gen_Delegate_Imp289(UnityEngine.Matrix4x4 p0, UnityEngine.Vector3 p1, UnityEngine.Color p2, UnityEngine.Vector3 p3)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineColor(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Matrix then two vectors. Like the method above, only the matrix uses the generic Push.
		/// </summary>
		public void __Gen_Delegate_Imp290(UnityEngine.Matrix4x4 p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                
                PCall(L, 3, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Two vectors, a colour and a float, in that order. The result count is 0, so nothing is
		/// read back.
		/// </summary>
		public void __Gen_Delegate_Imp291(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, UnityEngine.Color p2, float p3)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineVector3(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineColor(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Two vectors and a float. PCall gets 3 arguments and no results.
		/// </summary>
		public void __Gen_Delegate_Imp292(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, float p2)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineVector3(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                PCall(L, 3, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Two vectors and a colour, with no result read.
		/// </summary>
		public void __Gen_Delegate_Imp293(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, UnityEngine.Color p2)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineVector3(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineColor(L, p2);
                
                PCall(L, 3, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Two vectors only. With errFunc at 2 they land at 4 and 5, and the reset returns the top
		/// to 1.
		/// </summary>
		public void __Gen_Delegate_Imp294(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineVector3(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                
                PCall(L, 2, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Returns a string. PCall is asked for exactly 1 result, which Lua leaves where the
		/// function was, at errFunc + 1.
		/// </summary>
		public string __Gen_Delegate_Imp295(object p0, bool p1)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
				// The value is read before lua_settop because the reset discards the slot that
				// holds it.
				string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Takes no arguments, so nothing is pushed between pcall_prepare and PCall. With 0
		/// arguments and 1 result, the function's slot is replaced by its return value.
		/// </summary>
		public DW_CameraFade __Gen_Delegate_Imp296()
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                
                PCall(L, 0, 1, errFunc);
                
                
				// GetObject's result passes through a C# cast. A null result stays null, but an
				// object of another type makes the cast throw InvalidCastException.
				DW_CameraFade __gen_ret = (DW_CameraFade)translator.GetObject(L, errFunc + 1, typeof(DW_CameraFade));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Single colour argument, pushed with the typed Color pusher, and no result.
		/// </summary>
		public void __Gen_Delegate_Imp297(UnityEngine.Color p0)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineColor(L, p0);
                
                PCall(L, 1, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Argument order is colour, flag, float. The Lua function must take its parameters in this
		/// same order.
		/// </summary>
		public void __Gen_Delegate_Imp298(UnityEngine.Color p0, bool p1, float p2)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineColor(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                PCall(L, 3, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Like the previous method with a second trailing float. The count of 4 matches the
		/// pushes.
		/// </summary>
		public void __Gen_Delegate_Imp299(UnityEngine.Color p0, bool p1, float p2, float p3)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineColor(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// The object argument is pushed last here, through PushAny, so the Lua function sees it as
		/// its fifth parameter.
		/// </summary>
		public void __Gen_Delegate_Imp300(UnityEngine.Color p0, bool p1, float p2, float p3, object p4)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineColor(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                translator.PushAny(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Only plain numbers are pushed and the result is a number, so this method never fetches
		/// the translator.
		/// </summary>
		public float __Gen_Delegate_Imp301(float p0, float p1, float p2)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                LuaDLL.Lua.lua_pushnumber(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
				// lua_tonumber returns a double, and the cast narrows it to float. For example,
				// 0.1 comes back as the nearest float, and a value beyond float range becomes
				// infinity.
				float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Returns a Rect. With no arguments the call is PCall(L, 0, 1), and the single result sits
		/// at errFunc + 1.
		/// </summary>
		public UnityEngine.Rect __Gen_Delegate_Imp302()
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                
                PCall(L, 0, 1, errFunc);
                
                // The struct is filled by translator.Get through an out parameter instead of being
                // cast from object.
                UnityEngine.Rect __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Rect has no typed pusher here and uses the generic translator.Push.
		/// </summary>
		public void __Gen_Delegate_Imp303(UnityEngine.Rect p0)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Returns a bool produced by the Lua function from an object and a float.
		/// </summary>
		public bool __Gen_Delegate_Imp304(object p0, float p1)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
				// lua_toboolean follows Lua truth rules: only nil and false give false. A returned
				// 0 or an empty string therefore yields true.
				bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Returns a bool and also fills the out parameter p2, so the Lua function is expected to
		/// return two values.
		/// </summary>
		public bool __Gen_Delegate_Imp305(bool p0, object p1, out bool p2)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_pushboolean(L, p0);
                translator.PushAny(L, p1);
                
                // Two results are requested. Lua places the first at errFunc + 1 and the second at
                // errFunc + 2, and fills any missing ones with nil, which reads as false below.
                PCall(L, 2, 2, errFunc);
                
                // The out parameter takes the second result and the return value takes the first.
                // Both reads come before the reset, and their order does not matter because
                // neither call pops the stack.
                p2 = LuaDLL.Lua.lua_toboolean(L, errFunc + 2);
				bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Mixes a float, an object and two more floats. One numeric result is narrowed to float
		/// like the other number-returning methods.
		/// </summary>
		public float __Gen_Delegate_Imp306(float p0, object p1, float p2, float p3)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_pushnumber(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                PCall(L, 4, 1, errFunc);
                
                
				float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Same shape as the previous method, except the first argument is an int.
		/// </summary>
		public float __Gen_Delegate_Imp307(int p0, object p1, float p2, float p3)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                // The int is pushed with xlua_pushinteger, while the floats below go through
                // lua_pushnumber.
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                PCall(L, 4, 1, errFunc);
                
                
				float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// An object, a Vector2 and two floats, with no result read.
		/// </summary>
		public void __Gen_Delegate_Imp308(object p0, UnityEngine.Vector2 p1, float p2, float p3)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Returns a float computed from an object and two floats. With errFunc at 2 the arguments
		/// fill 4 to 6, and the result replaces slot 3.
		/// </summary>
		public float __Gen_Delegate_Imp309(object p0, float p1, float p2)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
				float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Returns UnityEngine.Vector2Int, read by translator.Get into an out local like the Rect
		/// method.
		/// </summary>
		public UnityEngine.Vector2Int __Gen_Delegate_Imp310(object p0)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                // The value must be copied out of slot errFunc + 1 before the reset discards it.
                UnityEngine.Vector2Int __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Returns a reference-typed object, resolved by GetObject with the requested type and then
		/// cast.
		/// </summary>
		public LostPolygon.DynamicWaterSystem.DynamicWaterSolver __Gen_Delegate_Imp311(object p0)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
				LostPolygon.DynamicWaterSystem.DynamicWaterSolver __gen_ret = (LostPolygon.DynamicWaterSystem.DynamicWaterSolver)translator.GetObject(L, errFunc + 1, typeof(LostPolygon.DynamicWaterSystem.DynamicWaterSolver));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Returns a BoxCollider through GetObject. A null from GetObject passes through the cast
		/// as null.
		/// </summary>
		public UnityEngine.BoxCollider __Gen_Delegate_Imp312(object p0)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
				UnityEngine.BoxCollider __gen_ret = (UnityEngine.BoxCollider)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.BoxCollider));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// The Vector2Int returned here comes from a different namespace than
		/// UnityEngine.Vector2Int, so a different Get overload is chosen even though the call shape
		/// matches the UnityEngine.Vector2Int method.
		/// </summary>
		public LostPolygon.DynamicWaterSystem.Vector2Int __Gen_Delegate_Imp313(object p0)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                LostPolygon.DynamicWaterSystem.Vector2Int __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// An object, two vectors and two floats, in that order, with no result read.
		/// </summary>
		public void __Gen_Delegate_Imp314(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, float p3, float p4)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                LuaDLL.Lua.lua_pushnumber(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Returns an array of game objects from two objects and a Bounds. The array type is passed
		/// to GetObject and also used in the cast.
		/// </summary>
		public UnityEngine.GameObject[] __Gen_Delegate_Imp315(object p0, object p1, UnityEngine.Bounds p2)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineBounds(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
				UnityEngine.GameObject[] __gen_ret = (UnityEngine.GameObject[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject[]));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// An object, a Vector2 and an int, with a UnityEngine.Vector2Int read back. The int again
		/// uses xlua_pushinteger.
		/// </summary>
		public UnityEngine.Vector2Int __Gen_Delegate_Imp316(object p0, UnityEngine.Vector2 p1, int p2)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                UnityEngine.Vector2Int __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Both namespaced Vector2Int arguments go through the generic Push, because no typed
		/// pusher is used for them.
		/// </summary>
		public void __Gen_Delegate_Imp317(object p0, LostPolygon.DynamicWaterSystem.Vector2Int p1, LostPolygon.DynamicWaterSystem.Vector2Int p2, float p3, float p4)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.Push(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                LuaDLL.Lua.lua_pushnumber(L, p4);
                
                PCall(L, 5, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Returns a Mesh resolved by GetObject from the single result slot.
		/// </summary>
		public UnityEngine.Mesh __Gen_Delegate_Imp318(object p0)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
				UnityEngine.Mesh __gen_ret = (UnityEngine.Mesh)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Mesh));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Both ref arrays are pushed as arguments, and the Lua function's two return values are
		/// written back into them.
		/// </summary>
		public void __Gen_Delegate_Imp319(object p0, ref float[] p1, ref bool[] p2)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.Push(L, p2);
                
                // The call asks for 2 results. The first return value replaces p1 and the second
                // replaces p2, so the caller's arrays after the call are exactly what the Lua
                // function returns.
                PCall(L, 3, 2, errFunc);
                
                // Both results are read before lua_settop, in slots errFunc + 1 and errFunc + 2.
                p1 = (float[])translator.GetObject(L, errFunc + 1, typeof(float[]));
                p2 = (bool[])translator.GetObject(L, errFunc + 2, typeof(bool[]));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Returns a float array from the single result slot.
		/// </summary>
		public float[] __Gen_Delegate_Imp320(object p0)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
				float[] __gen_ret = (float[])translator.GetObject(L, errFunc + 1, typeof(float[]));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Returns a bool array, resolved like the float-array method above.
		/// </summary>
		public bool[] __Gen_Delegate_Imp321(object p0)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
				bool[] __gen_ret = (bool[])translator.GetObject(L, errFunc + 1, typeof(bool[]));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// The ref array is the fifth argument, and the single result becomes its new value.
		/// </summary>
		public void __Gen_Delegate_Imp322(object p0, UnityEngine.Vector2 p1, float p2, float p3, ref float[] p4)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                translator.Push(L, p4);
                
                // Five arguments and one result. With errFunc at 4, the function sits at 5 and the
                // arguments at 6 to 10, and after the call the result occupies 5.
                PCall(L, 5, 1, errFunc);
                
                // The caller's p4 is replaced by the only result.
                p4 = (float[])translator.GetObject(L, errFunc + 1, typeof(float[]));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Converts a Vector2 into the namespaced Vector2Int via the Lua function, read back
		/// through translator.Get.
		/// </summary>
		public LostPolygon.DynamicWaterSystem.Vector2Int __Gen_Delegate_Imp323(UnityEngine.Vector2 p0)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.PushUnityEngineVector2(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                LostPolygon.DynamicWaterSystem.Vector2Int __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Returns a string for a namespaced Vector2Int, which is pushed with the generic Push.
		/// </summary>
		public string __Gen_Delegate_Imp324(LostPolygon.DynamicWaterSystem.Vector2Int p0)
		{
	        lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
				// Read before the reset, which drops the result slot.
				string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
		}
		
    }
}
