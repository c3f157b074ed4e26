/*
 * Reflection helpers that create instances through any constructor and read, write or call members
 * by name, whether public or not. Reflection() wraps a target in ReflectionExtensionsObject, and
 * the Invoke, field and property extensions work on that wrapper. If the target is a Type, they
 * work on that type's static members; otherwise they use the object's runtime type and its
 * instance or static members. The generic overloads call the object-returning ones and cast the
 * result, turning null into default(T).
 */
using System;
using System.Linq;
using System.Reflection;

namespace Talmenix
{
    /// <summary>
    /// 反射拓展
    /// </summary>
    public static class ReflectionExtensions
    {
        /// <summary>
        /// 调用构造函数
        /// </summary>
        public static T InvokeConstructor<T>(this Type type, Type[] paramTypes = null, object[] paramValues = null)
        {
            // The cast throws InvalidCastException if the constructed object is not a T.
            return (T)type.InvokeConstructor(paramTypes, paramValues);
        }


        /// <summary>
        /// 调用构造函数
        /// </summary>
        public static object InvokeConstructor(this Type type, Type[] paramTypes = null, object[] paramValues = null)
        {
            // If either array is null, both become empty, so only a parameterless constructor is
            // sought; passing types without values ignores the types.
            if (paramTypes == null || paramValues == null)
            {
                paramTypes = new Type[0];
                paramValues = new object[0];
            }
            // NonPublic lets private and protected constructors be found; if none matches the
            // types, cinfo is null and the next line throws NullReferenceException.
            var cinfo = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, paramTypes, null);
            return cinfo.Invoke(paramValues);
        }

        /// <summary>
        /// Carries the target for the extension methods below; Target can only be set by the
        /// constructor.
        /// </summary>
        public class ReflectionExtensionsObject
        {
            /// <summary>
            /// Hides the backing field in the debugger so only Target is shown.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private object _target;
            public ReflectionExtensionsObject(object obj)
            {
                this.Target = obj;
            }

            public object Target
            {
                get
                {
                    return this._target;
                }
                private set
                {
                    this._target = value;
                }
            }

        }
        /// <summary>
        /// 返回反射公共操作类
        /// </summary>
        public static ReflectionExtensionsObject Reflection(this object o)
        {
            return new ReflectionExtensionsObject(o);
        }

        /// <summary>
        /// 调用动态方法
        /// </summary>
        public static T Invoke<T>(this ReflectionExtensionsObject o, string methodName, params object[] args)
        {
            // A null result becomes default(T), so for a value type a null return yields zero or
            // false instead of a cast error.
            var result = o.Invoke(methodName, args);
            if (result != null)
                return (T)result;
            return default(T);
        }

        /// <summary>
        /// 调用动态方法
        /// </summary>
        public static T Invoke<T>(this ReflectionExtensionsObject o, string methodName, Type[] types, params object[] args)
        {
            var result = o.Invoke(methodName, types, args);
            if (result != null)
                return (T)result;
            return default(T);
        }

        /// <summary>
        /// 调用动态方法
        /// </summary>
        public static object Invoke(this ReflectionExtensionsObject o, string methodName, params object[] args)
        {
            // Argument types are inferred from runtime values; a null argument gives a null type,
            // which makes the overload below skip the exact-signature lookup.
            var types = new Type[args.Length];
            for (int i = 0; i < args.Length; ++i)
            {
                types[i] = args[i]==null?null:args[i].GetType();
            }
            // Rewraps the same target and calls the overload that takes explicit types.
            return o.Target.Reflection().Invoke(methodName, types, args);
        }

        /// <summary>
        /// 调用动态方法
        /// </summary>
        /// <param name="methodName">方法名称</param>
        /// <param name="types">类型</param>
        /// <param name="args">参数</param>
        public static object Invoke(this ReflectionExtensionsObject o, string methodName, Type[] types, params object[] args)
        {
            // A Type target selects that type's static members, so the members of System.Type
            // itself cannot be reached this way.
            var t = o.Target is Type ? (Type)o.Target : o.Target.GetType();
            // The exact-signature lookup runs only when every entry in types is non-null; if it
            // finds nothing, the search falls back to a lookup by name only.
            MethodInfo method= null;
            //指定类型
            if (Array.FindIndex(types, item => item==default(Type)) == -1)
            {
                method = t.GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static, null, CallingConventions.Any, types, null);
            }
            //动态方法
            if (method == null)
            {
                // A name-only lookup throws AmbiguousMatchException when several overloads share
                // the name, and returns null if none exists, which makes the Invoke below throw.
                method = t.GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            }
            // With a Type target the call passes no instance, so only static methods work there.
            return o.Target is Type ? method.Invoke(null, args) : method.Invoke(o.Target, args);
        }

        /// <summary>
        /// 获取字段
        /// </summary>
        public static T GetFieldValue<T>(this ReflectionExtensionsObject o, string name)
        {
            var result = o.GetFieldValue(name);
            if (result != null)
                return (T)result;
            return default(T);
        }

        /// <summary>
        /// 动态获取值
        /// </summary>
        public static object GetFieldValue(this ReflectionExtensionsObject reo, string name)
        {
            var o = reo.Target;
            var t = o is Type ? (Type)o : o.GetType();
            // Static and instance fields are both searched, but private fields declared on base
            // classes are not returned by GetField.
            var field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
            if (field != null)
            {
                // For a static field the instance argument is ignored, so passing the Type object
                // here is harmless.
                return field.GetValue(o);
            }
            // Null here means either no such field or a field holding null; callers cannot tell
            // which.
            return null;
        }

        /// <summary>
        /// 设置字段
        /// </summary>
        public static void SetFieldValue(this ReflectionExtensionsObject reo, string name, object value)
        {
            var o = reo.Target;
            var t = o is Type ? (Type)o : o.GetType();
            var field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
            if (field != null)
            {
                // An unknown field name is silently ignored, with no exception.
                field.SetValue(o, value);
            }
        }

        /// <summary>
        /// 获取属性
        /// </summary>
        public static T GetPropertyValue<T>(this ReflectionExtensionsObject o, string name)
        {
            var result = o.GetPropertyValue(name);
            if (result != null)
                return (T)result;
            return default(T);
        }

        /// <summary>
        /// 获取属性
        /// </summary>
        public static object GetPropertyValue(this ReflectionExtensionsObject reo, string name)
        {
            var o = reo.Target;
            var t = o is Type ? (Type)o : o.GetType();
            var Property = t.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
            if (Property != null)
            {
                // The null index arguments mean only non-indexed properties can be read.
                return Property.GetValue(o, null);
            }
            return null;
        }

        /// <summary>
        /// 设置属性值
        /// </summary>
        public static void SetPropertyValue(this ReflectionExtensionsObject reo, string name, object value)
        {
            var o = reo.Target;
            var t = o is Type ? (Type)o : o.GetType();
            var Property = t.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
            if (Property != null)
            {
                // An unknown property name is silently ignored; a property with no setter makes
                // SetValue throw ArgumentException.
                Property.SetValue(o, value, null);
            }
        }
    }
}
