// Stand-in for ToLua's LuaState: one real Lua 5.4 VM (KeraLua) with class registration, a script loader and the table of C# objects lent to Lua.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        // Every C# function reaches Lua through Trampoline, wrapped by the prelude's wrap(): the trampoline
        // returns (true, results...) or (false, message) and the Lua wrapper raises the error, so no Lua
        // error (a longjmp) ever crosses a managed frame.
        const string Prelude = @"
local basefn, gc, eq, tostr, call, search = ...
local G, S, B = {}, {}, {}
local rawget, rawset, error, type, tostring, setmetatable = rawget, rawset, error, type, tostring, setmetatable
local function chk(ok, ...)
    if ok then return ... end
    error((...), 2)
end
local function wrap(f) return function(...) return chk(f(...)) end end
basefn, gc, eq, tostr, call = wrap(basefn), wrap(gc), wrap(eq), wrap(tostr), wrap(call)
table.insert(package.searchers, 2, wrap(search))
local function base(c)
    local b = B[c]
    if b == nil then b = basefn(c) B[c] = b end
    return b
end
local function get(c, o, k)
    repeat
        local v = rawget(c, k)
        if v ~= nil then return v end
        v = G[c][k]
        if v then return v(o) end
        c = base(c)
    until not c
    if type(o) == 'userdata' then error('field or property ' .. tostring(k) .. ' does not exist', 2) end
end
local function set(c, o, k, v)
    repeat
        local f = S[c][k]
        if f then return f(o, v) end
        if G[c][k] or (type(o) == 'userdata' and rawget(c, k) ~= nil) then
            error('field or property ' .. tostring(k) .. ' is read-only', 2)
        end
        c = base(c)
    until not c
    if type(o) ~= 'table' then error('field or property ' .. tostring(k) .. ' does not exist', 2) end
    rawset(o, k, v)
end
local function newclass(c, del)
    G[c], S[c], B = G[c] or {}, S[c] or {}, {}
    c.__index = function(o, k) return get(c, o, k) end
    c.__newindex = function(o, k, v) return set(c, o, k, v) end
    c.__gc, c.__eq, c.__tostring = gc, rawget(c, '__eq') or eq, rawget(c, '__tostring') or tostr
    if del then c.__call = call end
    setmetatable(c, {__index = c.__index, __newindex = c.__newindex})
end
local function regvar(c, k, g, s)
    G[c][k] = g and wrap(g)
    S[c][k] = s and wrap(s)
end
local function const(c, k, v) G[c][k] = function() return v end end
local function traceback(m) return debug.traceback(tostring(m), 2) end
return wrap, newclass, regvar, const, traceback";

        const int Magic = 0x7C5A11CE;
        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        static readonly KeraLua.LuaFunction trampoline = Trampoline;
        [ThreadStatic] internal static string pending;

        internal Lua lua;
        IntPtr handle;
        int open, wrapRef, classRef, varRef, constRef, errRef, boxRef, anyRef, delRef;
        readonly List<LuaCSFunction> funcs = new List<LuaCSFunction>();
        readonly List<object> objs = new List<object>();
        readonly Stack<int> free = new Stack<int>();
        readonly Dictionary<object, int> ids = new Dictionary<object, int>(new Identity());
        readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
        readonly Dictionary<IntPtr, Type> baseOf = new Dictionary<IntPtr, Type>();
        readonly Dictionary<Type, int> metas = new Dictionary<Type, int>();
        internal readonly ConcurrentQueue<int> dead = new ConcurrentQueue<int>();

        // Reads a script by file name ("a/b.lua"); DoFile and Lua's require load through it.
        public Func<string, byte[]> Loader;

        public LuaState()
        {
            // The VM is Lua 5.4, so syntax such as integer division `//` and the operators `&`,
            // `|` and `~` compiles here, though ToLua's LuaJIT runtime, which follows Lua 5.1,
            // rejects it; a script that loads under this stub may therefore still fail under
            // ToLua.
            lua = new Lua(true);
            lua.Encoding = Encoding.UTF8;
            handle = lua.Handle;
            states[handle] = this;
            lua.LoadString(Prelude, "=prelude");
            foreach (LuaCSFunction f in new LuaCSFunction[] { BaseOf, Collect, Eq, ToLua.op_ToString, CallDelegate, Search })
            {
                PushRaw(f);
            }
            // Running the prelude inserts Search into Lua 5.4's package.searchers; ToLua's LuaJIT
            // runtime keeps that list under the Lua 5.1 name package.loaders, so a script that
            // reaches the list by name behaves differently here.
            Check(lua.PCall(6, 5, 0));
            errRef = lua.Ref(LuaRegistry.Index);
            constRef = lua.Ref(LuaRegistry.Index);
            varRef = lua.Ref(LuaRegistry.Index);
            classRef = lua.Ref(LuaRegistry.Index);
            wrapRef = lua.Ref(LuaRegistry.Index);
            lua.NewTable();
            lua.NewTable();
            PushStr(lua, "v");
            lua.SetField(-2, "__mode");
            lua.SetMetaTable(-2);
            boxRef = lua.Ref(LuaRegistry.Index);
            anyRef = NewMeta(false);
            delRef = NewMeta(true);
        }

        // Everything is ready once constructed; Start marks where the program begins running scripts.
        public void Start()
        {
        }

        public void Dispose()
        {
            if (lua != null)
            {
                lua.Dispose();
                states.Remove(handle);
                lua = null;
                funcs.Clear();
                objs.Clear();
                ids.Clear();
            }
        }

        internal static LuaState Get(Lua l) => states[l.MainThread.Handle];
        internal static LuaState Get(IntPtr L) => Get(Lua.FromIntPtr(L));

        internal static string Str(Lua l, int i)
        {
            byte[] b = l.ToBuffer(i, false);
            return b == null ? null : Encoding.UTF8.GetString(b);
        }

        internal static void PushStr(Lua l, string s)
        {
            if (s == null)
            {
                l.PushNil();
            }
            else
            {
                l.PushBuffer(Encoding.UTF8.GetBytes(s));
            }
        }

        static int Trampoline(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            int n = 0;
            pending = null;
            try
            {
                n = Get(l).funcs[(int)l.ToInteger(Lua.UpValueIndex(1))](L);
            }
            catch (Exception e)
            {
                pending = e.Message;
            }
            if (pending != null)
            {
                l.PushBoolean(false);
                PushStr(l, pending);
                pending = null;
                return 2;
            }
            l.PushBoolean(true);
            l.Insert(-n - 1);
            return n + 1;
        }

        void Check(LuaStatus s)
        {
            if (s != LuaStatus.OK)
            {
                string m = Str(lua, -1);
                lua.Pop(1);
                throw new LuaException(m);
            }
        }

        void PushRaw(LuaCSFunction f)
        {
            funcs.Add(f);
            lua.PushInteger(funcs.Count - 1);
            lua.PushCClosure(trampoline, 1);
        }

        void CallRef(int r, int nargs, int nres)
        {
            lua.RawGetInteger(LuaRegistry.Index, r);
            lua.Insert(-nargs - 1);
            Check(lua.PCall(nargs, nres, 0));
        }

        int NewMeta(bool del)
        {
            lua.NewTable();
            lua.PushCopy(-1);
            lua.PushBoolean(del);
            CallRef(classRef, 2, 0);
            return lua.Ref(LuaRegistry.Index);
        }

        // ---- registration (the binder calls these around each XWrap.Register) ----

        void SubTable(string name)
        {
            if (open++ == 0)
            {
                lua.PushGlobalTable();
            }
            PushStr(lua, name);
            if (lua.RawGet(-2) != LuaType.Table)
            {
                lua.Pop(1);
                lua.NewTable();
                PushStr(lua, name);
                lua.PushCopy(-2);
                lua.RawSet(-4);
            }
            if (open == 1)
            {
                lua.Remove(-2);
            }
        }

        void Close()
        {
            lua.Pop(1);
            open--;
        }

        public void BeginModule(string name)
        {
            if (name == null)
            {
                open++;
                lua.PushGlobalTable();
            }
            else
            {
                SubTable(name);
            }
        }

        public void EndModule() => Close();

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            SubTable(name ?? t.Name);
            lua.PushCopy(-1);
            lua.PushBoolean(false);
            CallRef(classRef, 2, 0);
            if (t != null)
            {
                lua.PushCopy(-1);
                classes[t] = lua.Ref(LuaRegistry.Index);
                baseOf[lua.ToPointer(-1)] = baseType;
                metas.Clear();
            }
        }

        public void EndClass() => Close();
        public void BeginEnum(Type t) => BeginClass(t, null);
        public void EndEnum() => Close();
        public void BeginStaticLibs(string name) => BeginClass(null, null, name);
        public void EndStaticLibs() => Close();

        public void RegFunction(string name, LuaCSFunction f)
        {
            PushStr(lua, name);
            PushRaw(name == "__eq" ? SameClassEq(f) : f);
            CallRef(wrapRef, 1, 1);
            lua.RawSet(-3);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            lua.PushCopy(-1);
            PushStr(lua, name);
            foreach (LuaCSFunction f in new[] { get, set })
            {
                if (f == null)
                {
                    lua.PushNil();
                }
                else
                {
                    PushRaw(f);
                }
            }
            CallRef(varRef, 4, 0);
        }

        public void RegConstant(string name, double d)
        {
            lua.PushCopy(-1);
            PushStr(lua, name);
            // A whole-number constant becomes a Lua 5.4 integer here, so math.type reports
            // "integer" for it; ToLua's LuaJIT runtime has only doubles and no integer subtype.
            LuaDLL.PushNumber(lua, d);
            CallRef(constRef, 3, 0);
        }

        int? Registered(Type t)
        {
            for (; t != null; t = t.BaseType)
            {
                if (classes.TryGetValue(t, out int r))
                {
                    return r;
                }
            }
            return null;
        }

        // basefn(class): the nearest registered ancestor of the class's base type, looked up when first needed.
        int BaseOf(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            if (baseOf.TryGetValue(l.ToPointer(1), out Type bt) && Registered(bt) is int r)
            {
                l.RawGetInteger(LuaRegistry.Index, r);
                return 1;
            }
            return 0;
        }

        // ---- C# objects as userdata: [magic][slot] pointing into objs ----

        sealed class Identity : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) => a is Enum ? a.Equals(b) : ReferenceEquals(a, b);
            public int GetHashCode(object o) => o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
        }

        internal void PushUserData(Lua l, object o)
        {
            bool keep = !o.GetType().IsValueType || o is Enum;
            l.RawGetInteger(LuaRegistry.Index, boxRef);
            if (keep && ids.TryGetValue(o, out int id))
            {
                if (l.RawGetInteger(-1, id) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(1);
            }
            id = free.Count > 0 ? free.Pop() : objs.Count;
            if (id == objs.Count)
            {
                objs.Add(o);
            }
            else
            {
                objs[id] = o;
            }
            IntPtr p = l.NewUserData(8);
            Marshal.WriteInt32(p, Magic);
            Marshal.WriteInt32(p, 4, id);
            l.RawGetInteger(LuaRegistry.Index, Meta(o.GetType()));
            l.SetMetaTable(-2);
            if (keep)
            {
                ids[o] = id;
                l.PushCopy(-1);
                l.RawSetInteger(-3, id);
            }
            l.Remove(-2);
        }

        int Meta(Type t)
        {
            if (!metas.TryGetValue(t, out int r))
            {
                metas[t] = r = typeof(Delegate).IsAssignableFrom(t) ? delRef : Registered(t) ?? anyRef;
            }
            return r;
        }

        internal static bool TryGetObject(Lua l, int i, out object o)
        {
            o = null;
            if (l.Type(i) != LuaType.UserData || l.RawLen(i) != 8)
            {
                return false;
            }
            IntPtr p = l.ToUserData(i);
            if (Marshal.ReadInt32(p) != Magic)
            {
                return false;
            }
            o = Get(l).objs[Marshal.ReadInt32(p, 4)];
            return true;
        }

        int Collect(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(1) == LuaType.UserData && l.RawLen(1) == 8)
            {
                int id = Marshal.ReadInt32(l.ToUserData(1), 4);
                object o = objs[id];
                if (o != null && ids.TryGetValue(o, out int k) && k == id)
                {
                    ids.Remove(o);
                }
                objs[id] = null;
                free.Push(id);
            }
            return 0;
        }

        // As under ToLua, a class's own __eq runs only when both operands share it; other operands are unequal.
        static LuaCSFunction SameClassEq(LuaCSFunction eq) => L =>
        {
            Lua l = Lua.FromIntPtr(L);
            int top = l.GetTop();
            bool same = l.GetMetaTable(1) && l.GetMetaTable(2) && l.RawEqual(-1, -2);
            l.SetTop(top);
            if (same)
            {
                return eq(L);
            }
            l.PushBoolean(false);
            return 1;
        };

        static int Eq(IntPtr L)
        {
            LuaDLL.lua_pushboolean(L, Equals(ToLua.ToObject(L, 1), ToLua.ToObject(L, 2)));
            return 1;
        }

        // __call of a pushed C# delegate: Lua arguments are converted to the delegate's parameter types.
        static int CallDelegate(IntPtr L)
        {
            Delegate d = (Delegate)ToLua.ToObject(L, 1);
            var invoke = d.GetType().GetMethod("Invoke");
            var ps = invoke.GetParameters();
            object[] args = new object[ps.Length];
            for (int i = 0; i < args.Length; i++)
            {
                args[i] = ToLua.CheckObject(L, i + 2, ps[i].ParameterType);
            }
            object r;
            try
            {
                r = d.DynamicInvoke(args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
            if (invoke.ReturnType == typeof(void))
            {
                return 0;
            }
            ToLua.Push(L, r);
            return 1;
        }

        // ---- scripts ----

        static string FileName(string name) => name.EndsWith(".lua") ? name : name + ".lua";

        // package.searchers entry: require("a.b") asks the loader for "a/b.lua".
        int Search(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            string path = FileName(Str(l, 1).Replace('.', '/'));
            byte[] chunk = Loader?.Invoke(path);
            if (chunk == null)
            {
                PushStr(l, "\n\tno script '" + path + "' from the loader");
                return 1;
            }
            if (l.LoadBuffer(chunk, "@" + path) != LuaStatus.OK)
            {
                return LuaDLL.luaL_throw(L, Str(l, -1));
            }
            PushStr(l, path);
            return 2;
        }

        internal void Drain()
        {
            while (dead.TryDequeue(out int r))
            {
                lua.Unref(LuaRegistry.Index, r);
            }
        }

        // Pushes the error handler; the caller then pushes the function and its arguments.
        internal int BeginCall()
        {
            Drain();
            int top = lua.GetTop();
            lua.RawGetInteger(LuaRegistry.Index, errRef);
            return top;
        }

        internal void PCall(int top)
        {
            if (lua.PCall(lua.GetTop() - top - 2, -1, top + 1) != LuaStatus.OK)
            {
                string m = Str(lua, -1) ?? "error object is not a string";
                lua.SetTop(top);
                throw new LuaException(m);
            }
        }

        internal object[] Results(int top)
        {
            object[] r = new object[lua.GetTop() - top - 1];
            for (int i = 0; i < r.Length; i++)
            {
                r[i] = ToLua.ToObject(handle, top + 2 + i);
            }
            lua.SetTop(top);
            return r;
        }

        object[] Run(byte[] chunk, string name)
        {
            int top = BeginCall();
            if (lua.LoadBuffer(chunk, name) != LuaStatus.OK)
            {
                string m = Str(lua, -1);
                lua.SetTop(top);
                throw new LuaException(m);
            }
            PCall(top);
            return Results(top);
        }

        public object[] DoString(string chunk, string chunkName = "LuaState.DoString") => Run(Encoding.UTF8.GetBytes(chunk), chunkName);

        public object[] DoFile(string fileName)
        {
            string path = FileName(fileName);
            byte[] chunk = Loader?.Invoke(path);
            if (chunk == null)
            {
                throw new LuaException("cannot open " + path);
            }
            return Run(chunk, "@" + path);
        }

        // A global function, dotted names looking into tables ("Game.Start"); null when there is none.
        public LuaFunction GetFunction(string name)
        {
            int top = lua.GetTop();
            lua.PushGlobalTable();
            foreach (string part in name.Split('.'))
            {
                if (lua.Type(-1) != LuaType.Table)
                {
                    break;
                }
                PushStr(lua, part);
                lua.RawGet(-2);
                lua.Remove(-2);
            }
            LuaFunction f = lua.Type(-1) == LuaType.Function ? new LuaFunction(this, lua, -1) : null;
            lua.SetTop(top);
            return f;
        }

        public void PushObject(object o) => ToLua.Push(handle, o);

        // Pops the top value into the global of that name.
        public void LuaSetGlobal(string name)
        {
            lua.PushGlobalTable();
            PushStr(lua, name);
            lua.PushCopy(-3);
            lua.RawSet(-3);
            lua.Pop(2);
        }
    }
}
