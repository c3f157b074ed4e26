// Stand-in of XLua's ObjectTranslator: moves values between C# and Lua. A C# object reaches Lua as a userdata
// holding its slot in this translator; its fields, properties and methods are reached by reflection, and a
// System.Type also gives its static members and constructors. Reflection objects (MemberInfo, Type included)
// show none of their own members, so Lua reaches only what the public members give.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using KeraLua;

namespace XLua
{
    public class ObjectTranslator
    {
        internal const string Meta = "xlua_obj";
        private readonly LuaEnv env;
        private readonly List<object> objects = new List<object>();
        private readonly Stack<int> free = new Stack<int>();

        // A method name read off an object or a type, waiting to be called.
        private sealed class Method
        {
            public MethodBase[] Overloads;
            public bool Static;
        }

        public ObjectTranslator(LuaEnv env)
        {
            this.env = env;
        }

        private static KeraLua.Lua S(IntPtr L) => KeraLua.Lua.FromIntPtr(L);

        public void PushAny(IntPtr L, object o) => Push(S(L), o);
        public void Push(IntPtr L, object o) => Push(S(L), o);
        public void PushUnityEngineVector2(IntPtr L, UnityEngine.Vector2 v) => Push(S(L), v);
        public void PushUnityEngineVector3(IntPtr L, UnityEngine.Vector3 v) => Push(S(L), v);
        public void PushUnityEngineColor(IntPtr L, UnityEngine.Color v) => Push(S(L), v);
        public void PushUnityEngineBounds(IntPtr L, UnityEngine.Bounds v) => Push(S(L), v);
        public void PushUnityEngineQuaternion(IntPtr L, UnityEngine.Quaternion v) => Push(S(L), v);
        public object GetObject(IntPtr L, int index, Type type) => ToObject(S(L), index, type);
        public T GetDelegate<T>(IntPtr L, int index) where T : class => (T)ToObject(S(L), index, typeof(T));

        public void Get<T>(IntPtr L, int index, out T v)
        {
            object o = ToObject(S(L), index, typeof(T));
            v = o == null ? default : (T)o;
        }

        internal void Push(KeraLua.Lua l, object o)
        {
            switch (o)
            {
                case null: l.PushNil(); return;
                case bool b: l.PushBoolean(b); return;
                case string s: l.PushString(s); return;
                case Enum: break;
                case IConvertible c when c.GetTypeCode() >= TypeCode.Char && c.GetTypeCode() <= TypeCode.Decimal:
                    if (c.GetTypeCode() < TypeCode.Single) l.PushInteger(Convert.ToInt64(c)); else l.PushNumber(Convert.ToDouble(c));
                    return;
            }
            int id;
            // Every push makes a fresh userdata, so one object pushed twice gives two distinct Lua
            // values, equal only through __eq and different as table keys; xLua keeps one userdata
            // per reference-type object.
            if (free.Count > 0) objects[id = free.Pop()] = o;
            else { id = objects.Count; objects.Add(o); }
            Marshal.WriteInt32(l.NewUserData(4), id);
            l.GetMetaTable(Meta);
            l.SetMetaTable(-2);
        }

        // The C# object of one of this translator's userdata, else null.
        internal object Get(KeraLua.Lua l, int i)
        {
            IntPtr p = l.TestUserData(i, Meta);
            return p == IntPtr.Zero ? null : objects[Marshal.ReadInt32(p)];
        }

        internal object ToObject(KeraLua.Lua l, int i, Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            object v;
            switch (l.Type(i))
            {
                case LuaType.Boolean: v = l.ToBoolean(i); break;
                case LuaType.Number: v = l.IsInteger(i) ? l.ToInteger(i) : (object)l.ToNumber(i); break;
                case LuaType.String: v = l.ToString(i, false); break;
                case LuaType.UserData: v = Get(l, i); break;
                case LuaType.Function:
                    bool typed = typeof(Delegate).IsAssignableFrom(t);
                    if (!typed && !t.IsAssignableFrom(typeof(DelegateBridge))) return null;
                    l.PushCopy(i);
                    var bridge = new DelegateBridge(l.Ref(LuaRegistry.Index), env);
                    // Any delegate type is built here at run time from an expression tree over
                    // InvokeLua; xLua instead needs the type in its generated CSharpCallLua list
                    // and otherwise throws.
                    return typed ? MakeDelegate(t, bridge) : bridge;
                case LuaType.Table: return FromTable(l, l.AbsIndex(i), t);
                default: return null;
            }
            if (v == null || t.IsInstanceOfType(v)) return v;
            if (t.IsEnum) return v is string s ? Enum.Parse(t, s) : Enum.ToObject(t, Convert.ToInt64(v));
            return Convert.ChangeType(v, t);
        }

        // A Lua sequence as a C# array, or a table of field names as a struct.
        private object FromTable(KeraLua.Lua l, int i, Type t)
        {
            if (t.IsArray)
            {
                var a = Array.CreateInstance(t.GetElementType(), (int)l.RawLen(i));
                for (int k = 0; k < a.Length; k++)
                {
                    l.RawGetInteger(i, k + 1);
                    a.SetValue(ToObject(l, -1, t.GetElementType()), k);
                    l.Pop(1);
                }
                return a;
            }
            // A table wanted as a class, List or Dictionary comes back null in this stub, whereas
            // xLua fills such objects from the table's fields or entries.
            if (!t.IsValueType) return null;
            object o = Activator.CreateInstance(t);
            l.PushNil();
            while (l.Next(i))
            {
                if (l.Type(-2) == LuaType.String) SetMember(l, o, t, l.ToString(-2, false), l.GetTop(), false);
                l.Pop(1);
            }
            return o;
        }

        private static Delegate MakeDelegate(Type t, DelegateBridge bridge)
        {
            MethodInfo inv = t.GetMethod("Invoke");
            ParameterExpression[] ps = inv.GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            Expression call = Expression.Call(Expression.Constant(bridge), typeof(DelegateBridge).GetMethod(nameof(DelegateBridge.InvokeLua)),
                Expression.Constant(inv.ReturnType), Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))));
            return Expression.Lambda(t, inv.ReturnType == typeof(void) ? call : Expression.Convert(call, inv.ReturnType), ps).Compile();
        }

        // Public members named name on t and its base classes, the most derived first, as XLua binds by default.
        private static IEnumerable<MemberInfo> Members(Type t, string name, bool isStatic)
        {
            var flags = BindingFlags.Public | BindingFlags.DeclaredOnly | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            for (; t != null; t = t.BaseType)
                foreach (MemberInfo m in t.GetMember(name, flags)) yield return m;
        }

        private bool PushMember(KeraLua.Lua l, object o, Type t, string name, bool isStatic)
        {
            MemberInfo[] ms = Members(t, name, isStatic).ToArray();
            switch (ms.FirstOrDefault())
            {
                case FieldInfo f: Push(l, f.GetValue(o)); return true;
                case PropertyInfo p when p.GetIndexParameters().Length == 0: Push(l, p.GetValue(o)); return true;
                case MethodInfo: Push(l, new Method { Overloads = ms.OfType<MethodInfo>().Where(m => !m.ContainsGenericParameters).ToArray(), Static = isStatic }); return true;
                case Type n: Push(l, n); return true;
                default: return false;
            }
        }

        private void SetMember(KeraLua.Lua l, object o, Type t, string name, int v, bool isStatic)
        {
            switch (Members(t, name, isStatic).FirstOrDefault())
            {
                case FieldInfo f: f.SetValue(o, ToObject(l, v, f.FieldType)); break;
                case PropertyInfo p: p.SetValue(o, ToObject(l, v, p.PropertyType)); break;
                default: throw new MissingMemberException(t.Name, name);
            }
        }

        // The raw functions behind the userdata's metatable. Each pushes its results and returns their count;
        // LuaEnv turns a C# exception into a Lua error.
        internal int Index(KeraLua.Lua l)
        {
            object o = Get(l, 1);
            if (o is IList list && l.IsInteger(2)) Push(l, list[(int)l.ToInteger(2)]);
            else if (!(o is Type t && PushMember(l, null, t, l.ToString(2, false), true)) && (o is MemberInfo || !PushMember(l, o, o.GetType(), l.ToString(2, false), false))) l.PushNil();
            return 1;
        }

        internal int NewIndex(KeraLua.Lua l)
        {
            object o = Get(l, 1);
            if (o is IList list && l.IsInteger(2))
            {
                Type lt = list.GetType();
                list[(int)l.ToInteger(2)] = ToObject(l, 3, lt.IsArray ? lt.GetElementType() : lt.GetGenericArguments().FirstOrDefault() ?? typeof(object));
            }
            else if (o is Type t && Members(t, l.ToString(2, false), true).Any()) SetMember(l, null, t, l.ToString(2, false), 3, true);
            else SetMember(l, o, o.GetType(), l.ToString(2, false), 3, false);
            return 0;
        }

        internal int Call(KeraLua.Lua l)
        {
            switch (Get(l, 1))
            {
                case Method m: return m.Static ? Invoke(l, 2, null, m.Overloads) : Invoke(l, 3, Get(l, 2), m.Overloads);
                case Type t when t.IsValueType && l.GetTop() == 1: Push(l, Activator.CreateInstance(t)); return 1;
                case Type t: return Invoke(l, 2, null, t.GetConstructors());
                case Delegate d: return Invoke(l, 2, d, new MethodBase[] { d.GetType().GetMethod("Invoke") });
                default: throw new InvalidOperationException("not callable");
            }
        }

        // Calls the overload that fits the Lua arguments from first on best. Out parameters take no argument;
        // ref and out values come back after the result, as XLua does.
        private int Invoke(KeraLua.Lua l, int first, object target, MethodBase[] overloads)
        {
            int n = Math.Max(0, l.GetTop() - first + 1), best = -1;
            MethodBase m = null;
            foreach (MethodBase c in overloads)
            {
                ParameterInfo[] ps = c.GetParameters().Where(p => !p.IsOut).ToArray();
                if (ps.Length < n || ps.Skip(n).Any(p => !p.HasDefaultValue)) continue;
                int score = 0;
                for (int k = 0; k < n && score >= 0; k++)
                {
                    int s = Score(l, first + k, ps[k].ParameterType);
                    score = s == 0 ? -1 : score + s;
                }
                if (score > best) { best = score; m = c; }
            }
            if (m == null) throw new MissingMethodException("no overload of " + overloads.FirstOrDefault()?.Name + " takes these " + n + " arguments");
            ParameterInfo[] all = m.GetParameters();
            var args = new object[all.Length];
            for (int k = 0, a = first; k < all.Length; k++)
            {
                Type pt = all[k].ParameterType.IsByRef ? all[k].ParameterType.GetElementType() : all[k].ParameterType;
                if (!all[k].IsOut) args[k] = a < first + n ? ToObject(l, a++, pt) : all[k].DefaultValue;
            }
            object r = m is ConstructorInfo ci ? ci.Invoke(args) : m.Invoke(target, args);
            int top = l.GetTop();
            if (!(m is MethodInfo mi) || mi.ReturnType != typeof(void)) Push(l, r);
            for (int k = 0; k < all.Length; k++)
                if (all[k].ParameterType.IsByRef) Push(l, args[k]);
            return l.GetTop() - top;
        }

        // How well the Lua value at i fits type t: 0 not at all, 1 by conversion, 2 as it is.
        private int Score(KeraLua.Lua l, int i, Type t)
        {
            t = t.IsByRef ? t.GetElementType() : t;
            Type u = Nullable.GetUnderlyingType(t);
            TypeCode c = Type.GetTypeCode(u ?? t);
            switch (l.Type(i))
            {
                case LuaType.Nil: return t.IsValueType && u == null ? 0 : 1;
                case LuaType.Boolean: return t == typeof(bool) ? 2 : t == typeof(object) ? 1 : 0;
                case LuaType.Number:
                    if (c < TypeCode.SByte || c > TypeCode.Decimal) return t == typeof(object) ? 1 : 0;
                    if (l.IsInteger(i)) return c < TypeCode.Single ? 2 : 1;
                    return c >= TypeCode.Single ? 2 : l.ToNumber(i) % 1 == 0 ? 1 : 0;
                case LuaType.String: return t == typeof(string) ? 2 : t == typeof(object) || t.IsEnum ? 1 : 0;
                case LuaType.UserData: object o = Get(l, i); return o == null ? 0 : o.GetType() == t ? 2 : t.IsInstanceOfType(o) ? 1 : 0;
                case LuaType.Function: return typeof(Delegate).IsAssignableFrom(t) ? 1 : 0;
                case LuaType.Table: return t.IsArray || t.IsValueType ? 1 : 0;
                default: return 0;
            }
        }

        // An operator of a C# type (op_Addition ...) for Lua's arithmetic and comparisons on its objects.
        internal int Op(KeraLua.Lua l)
        {
            string name = l.ToString(1, false);
            if (name == "op_UnaryNegation") l.SetTop(2);
            MethodBase[] ms = new[] { Get(l, 2), Get(l, 3) }.Where(o => o != null)
                .SelectMany(o => o.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static)).Where(m => m.Name == name).ToArray();
            return Invoke(l, 2, null, ms);
        }

        internal int Eq(KeraLua.Lua l)
        {
            l.PushBoolean(Equals(Get(l, 1), Get(l, 2)));
            return 1;
        }

        internal int Tostring(KeraLua.Lua l)
        {
            l.PushString(Get(l, 1)?.ToString());
            return 1;
        }

        internal int Gc(KeraLua.Lua l)
        {
            int id = Marshal.ReadInt32(l.ToUserData(1));
            objects[id] = null;
            free.Push(id);
            return 0;
        }

        // CS.Name: the type of that full name in any loaded assembly, else nil.
        internal int FindType(KeraLua.Lua l)
        {
            string name = l.ToString(1, false);
            Push(l, AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null));
            return 1;
        }
    }
}
