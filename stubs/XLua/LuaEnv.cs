// Stand-in of XLua's LuaEnv: one Lua 5.4 state (KeraLua) with `CS` (C# types by full name), `typeof` and
// `xlua.hotfix(CS.Class, 'Method', fn)`, which points the class's injected __Hotfix field at fn (nil clears it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using KeraLua;

namespace XLua
{
    public class LuaEnv : IDisposable
    {
        public readonly object luaEnvLock = new object();
        public IntPtr rawL;
        public readonly ObjectTranslator translator;
        public readonly int errorFuncRef;
        private readonly KeraLua.Lua lua;
        private readonly LuaFunction[] callbacks;
        private readonly HashSet<FieldInfo> patched = new HashSet<FieldInfo>();
        private bool closing;

        // The raw functions answer true and their results, or false and a message; these wrappers raise the
        // error in Lua, so that no Lua error jumps across C# frames.
        private const string Init = @"
local raw, mt = ...
local function chk(ok, ...) if not ok then error(..., 2) end return ... end
mt.__index = function(o, k) return chk(raw.index(o, k)) end
mt.__newindex = function(o, k, v) return chk(raw.newindex(o, k, v)) end
mt.__call = function(...) return chk(raw.call(...)) end
mt.__eq = function(a, b) return chk(raw.eq(a, b)) end
mt.__tostring = function(o) return chk(raw.tostring(o)) end
mt.__gc = raw.gc
for e, op in pairs({add = 'Addition', sub = 'Subtraction', mul = 'Multiply', div = 'Division', unm = 'UnaryNegation', lt = 'LessThan', le = 'LessThanOrEqual'}) do
    mt['__' .. e] = function(a, b) return chk(raw.op('op_' .. op, a, b)) end
end
local function ns(prefix)
    return setmetatable({}, {__index = function(t, k)
        local name = prefix and prefix .. '.' .. k or k
        local v = chk(raw.type(name)) or ns(name)
        rawset(t, k, v)
        return v
    end})
end
CS = ns()
function typeof(t) return t end
xlua = {private_accessible = function() end}
function xlua.hotfix(cs, name, fn)
    if type(name) == 'table' then
        for k, f in pairs(name) do chk(raw.hotfix(cs, k, f)) end
    else
        return chk(raw.hotfix(cs, name, fn))
    end
end";

        public LuaEnv()
        {
            lua = new KeraLua.Lua { Encoding = Encoding.UTF8 };
            rawL = lua.Handle;
            translator = new ObjectTranslator(this);
            lua.GetGlobal("debug");
            lua.GetField(-1, "traceback");
            errorFuncRef = lua.Ref(LuaRegistry.Index);
            lua.Pop(1);
            var raw = new Dictionary<string, Func<KeraLua.Lua, int>>
            {
                ["index"] = translator.Index, ["newindex"] = translator.NewIndex, ["call"] = translator.Call, ["eq"] = translator.Eq,
                ["tostring"] = translator.Tostring, ["gc"] = translator.Gc, ["type"] = translator.FindType, ["op"] = translator.Op, ["hotfix"] = Hotfix,
            };
            callbacks = raw.Values.Select(Guard).ToArray();
            // In this stub CS.Name is the System.Type userdata itself and typeof returns its
            // argument, and xlua.private_accessible does nothing, unlike xLua, where it opens a
            // class's private members to Lua.
            lua.LoadString(Init, "xlua");
            lua.NewTable();
            int k = 0;
            foreach (string name in raw.Keys)
            {
                lua.PushCFunction(callbacks[k++]);
                lua.SetField(-2, name);
            }
            lua.NewMetaTable(ObjectTranslator.Meta);
            if (lua.PCall(2, 0, 0) != LuaStatus.OK) ThrowExceptionFromError(0);
        }

        private LuaFunction Guard(Func<KeraLua.Lua, int> f) => L =>
        {
            if (closing) return 0;
            var l = KeraLua.Lua.FromIntPtr(L);
            int n;
            try
            {
                n = f(l);
            }
            catch (Exception e)
            {
                e = (e as TargetInvocationException)?.InnerException ?? e;
                l.PushBoolean(false);
                l.PushString(e is LuaException ? e.Message : e.GetType().Name + ": " + e.Message);
                return 2;
            }
            l.PushBoolean(true);
            l.Insert(-n - 1);
            return n + 1;
        };

        // xlua.hotfix(type, name, fn): sets each static __HotfixN_name field (constructors: _c__HotfixN_ctor) of
        // the type to a bridge over fn, or clears it when fn is nil.
        private int Hotfix(KeraLua.Lua l)
        {
            Type t = translator.Get(l, 1) as Type ?? throw new ArgumentException("xlua.hotfix: a CS type expected");
            string name = l.ToString(2, false).TrimStart('.');
            if (!l.IsNil(3) && !l.IsFunction(3)) throw new ArgumentException("xlua.hotfix: a function or nil expected");
            var re = new Regex("^" + (name == "ctor" ? "_c" : "") + @"__Hotfix\d+_" + Regex.Escape(name) + "$");
            FieldInfo[] fields = t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(DelegateBridge) && re.IsMatch(f.Name)).ToArray();
            if (fields.Length == 0) throw new MissingFieldException(t.Name, "__Hotfix0_" + name);
            foreach (FieldInfo f in fields)
            {
                (f.GetValue(null) as DelegateBridge)?.Dispose();
                DelegateBridge bridge = null;
                if (l.IsFunction(3))
                {
                    l.PushCopy(3);
                    bridge = new DelegateBridge(l.Ref(LuaRegistry.Index), this);
                }
                f.SetValue(null, bridge);
                patched.Add(f);
            }
            return 0;
        }

        public object[] DoString(string chunk, string chunkName = "chunk")
        {
            lock (luaEnvLock)
            {
                int top = lua.GetTop();
                lua.RawGetInteger(LuaRegistry.Index, errorFuncRef);
                if (lua.LoadString(chunk, chunkName) != LuaStatus.OK || lua.PCall(0, -1, top + 1) != LuaStatus.OK)
                    ThrowExceptionFromError(top);
                var results = new object[lua.GetTop() - top - 1];
                // Tables come back as null and functions as a bare DelegateBridge in this stub,
                // where xLua's DoString gives LuaTable and LuaFunction objects.
                for (int i = 0; i < results.Length; i++) results[i] = translator.ToObject(lua, top + 2 + i, typeof(object));
                lua.SetTop(top);
                return results;
            }
        }

        // Runs each *.lua file of a folder in name order; nothing when the folder is missing. A file's error is
        // logged and the next file runs, as the engine logs a script's exception and goes on.
        public void DoFiles(string folder)
        {
            if (!Directory.Exists(folder)) return;
            foreach (string file in Directory.GetFiles(folder, "*.lua").OrderBy(f => f, StringComparer.Ordinal))
                try { DoString(File.ReadAllText(file), "@" + Path.GetFileName(file)); }
                catch (LuaException e) { UnityEngine.Debug.LogException(e); }
        }

        public void ThrowExceptionFromError(int oldTop)
        {
            string message = lua.ToString(-1, false) ?? "error object is a " + lua.TypeName(-1);
            lua.SetTop(oldTop);
            throw new LuaException(message);
        }

        public void Dispose()
        {
            lock (luaEnvLock)
            {
                // This stub clears the hotfix fields it set and closes the state even while C#
                // delegates still hold Lua functions; xLua's Dispose throws in that case instead.
                foreach (FieldInfo f in patched) f.SetValue(null, null);
                closing = true;
                lua.Dispose();
                rawL = IntPtr.Zero;
            }
        }
    }
}
