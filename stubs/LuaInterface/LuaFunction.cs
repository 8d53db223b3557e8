// Stand-in for ToLua's LuaFunction, LuaTable, LuaDelegate and LuaByteBuffer: C# handles on Lua values (registry references).
using System;
using System.Collections.Generic;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        internal LuaState state;
        int reference;
        readonly IntPtr ptr;

        internal LuaBaseRef(LuaState s, Lua l, int i)
        {
            state = s;
            ptr = l.ToPointer(i);
            l.PushCopy(i);
            reference = l.Ref(LuaRegistry.Index);
        }

        ~LuaBaseRef()
        {
            if (reference != 0)
            {
                state.dead.Enqueue(reference);
            }
        }

        public void Dispose()
        {
            if (reference != 0 && state.lua != null)
            {
                state.lua.Unref(LuaRegistry.Index, reference);
            }
            reference = 0;
            GC.SuppressFinalize(this);
        }

        internal void PushRef(Lua l) => l.RawGetInteger(LuaRegistry.Index, reference);

        // Two handles are equal when they refer to the same Lua value.
        public override bool Equals(object o) => o is LuaBaseRef r && r.state == state && r.ptr == ptr;
        public override int GetHashCode() => ptr.GetHashCode();
        public static bool operator ==(LuaBaseRef a, LuaBaseRef b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(LuaBaseRef a, LuaBaseRef b) => !(a == b);
    }

    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(LuaState s, Lua l, int i) : base(s, l, i)
        {
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        readonly Stack<int> tops = new Stack<int>();
        int top, next;

        internal LuaFunction(LuaState s, Lua l, int i) : base(s, l, i)
        {
        }

        IntPtr L => state.lua.Handle;

        // BeginPCall, Push..., PCall, then Check* read the results in order, EndPCall drops them.
        public void BeginPCall()
        {
            tops.Push(top);
            top = state.BeginCall();
            PushRef(state.lua);
        }

        public void Push<T>(T o)
        {
            if (StackTraits<T>.Push != null)
            {
                StackTraits<T>.Push(L, o);
            }
            else
            {
                ToLua.Push(L, o);
            }
        }

        // A Lua error becomes a LuaException carrying the Lua message and traceback.
        public void PCall()
        {
            try
            {
                state.PCall(top);
            }
            catch
            {
                top = tops.Pop();
                throw;
            }
            next = top + 2;
        }

        Lua Result(LuaType type, string name)
        {
            Lua l = state.lua;
            if (l.Type(next) != type)
            {
                throw new LuaException("the function's result #" + (next - top - 1) + " is not a " + name);
            }
            return l;
        }

        public double CheckNumber() => Result(LuaType.Number, "number").ToNumber(next++);
        public bool CheckBoolean() => Result(LuaType.Boolean, "boolean").ToBoolean(next++);

        // Any other result type, converted as an argument of that type would be (nil is null).
        public T CheckValue<T>()
        {
            if (!ToLua.Is(state.lua, next, typeof(T)))
            {
                throw new LuaException("the function's result #" + (next - top - 1) + " is not a " + typeof(T).Name);
            }
            return (T)ToLua.CheckObject(L, next++, typeof(T));
        }

        public void EndPCall()
        {
            state.lua.SetTop(top);
            top = tops.Pop();
        }

        public object[] Call(params object[] args)
        {
            BeginPCall();
            foreach (object a in args ?? new object[] { null })
            {
                Push(a);
            }
            PCall();
            object[] r = state.Results(top);
            top = tops.Pop();
            return r;
        }

        public void Call<T1>(T1 arg1)
        {
            BeginPCall();
            Push(arg1);
            PCall();
            EndPCall();
        }
    }

    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;
        public MethodInfo method;

        public LuaDelegate(LuaFunction func)
        {
            this.func = func;
        }

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }
    }

    // Bytes for Lua: pushed as a Lua string.
    public class LuaByteBuffer
    {
        public byte[] buffer;

        public LuaByteBuffer(byte[] buffer)
        {
            this.buffer = buffer;
        }
    }
}
