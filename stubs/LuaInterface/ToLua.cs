// Stand-in for ToLua's ToLua, TypeChecker and the Type/Stack/Delegate traits: moving values between the Lua stack and C#.
using System;
using System.Collections.Generic;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    /// <summary>
    /// Moves values between the Lua stack and C# through KeraLua. Get reads a value by its Lua
    /// type, Is decides whether a slot fits a wanted C# type, and To converts it. The Check methods
    /// call Is and then To, and throw the ArgError message when the value does not fit. Numbers
    /// become the wanted numeric type, truncated toward zero for non-float types; tables fill
    /// arrays element by element, or a Vector2 or Vector3 from their x, y and z fields. A function
    /// becomes a delegate only after DelegateTraits&lt;T&gt;.Init has stored a creator for that
    /// type, and CreateDelegate throws otherwise.
    /// </summary>
    public static class ToLua
    {
        internal static readonly Dictionary<Type, Delegate> creators = new Dictionary<Type, Delegate>();

        // The project's creator for the delegate type t: (LuaFunction func, LuaTable self, bool withSelf) -> t.
        internal static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self, bool withSelf)
        {
            if (!creators.TryGetValue(t, out Delegate create))
            {
                throw new LuaException("no delegate factory for " + t.Name);
            }
            return (Delegate)create.DynamicInvoke(func, self, withSelf);
        }

        internal static LuaException ArgError(Lua l, int i, string expected)
        {
            string got = LuaState.TryGetObject(l, i, out object o) ? o?.GetType().Name ?? "null" : l.TypeName(l.Type(i));
            return new LuaException("bad argument #" + i + " (" + expected + " expected, got " + got + ")");
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count)
            {
                throw new LuaException("no overload for method takes " + n + " arguments (expected " + count + ")");
            }
        }

        // nil -> null, numbers -> double, string, bool, table -> LuaTable, function -> LuaFunction, userdata -> its C# object.
        public static object ToObject(IntPtr L, int pos) => Get(Lua.FromIntPtr(L), pos);

        static object Get(Lua l, int i)
        {
            switch (l.Type(i))
            {
                case LuaType.Boolean:
                    return l.ToBoolean(i);
                case LuaType.Number:
                    return l.ToNumber(i);
                case LuaType.String:
                    return LuaState.Str(l, i);
                case LuaType.Table:
                    return new LuaTable(LuaState.Get(l), l, i);
                case LuaType.Function:
                    return new LuaFunction(LuaState.Get(l), l, i);
                default:
                    LuaState.TryGetObject(l, i, out object o);
                    return o;
            }
        }

        // Whether the value at i can be taken as a t (nil stands for null of any reference type).
        internal static bool Is(Lua l, int i, Type t)
        {
            if (t == typeof(object))
            {
                return true;
            }
            switch (l.Type(i))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return !t.IsValueType;
                case LuaType.Number:
                    return t.IsPrimitive && t != typeof(bool);
                case LuaType.String:
                    return t == typeof(string) || t == typeof(byte[]);
                case LuaType.Boolean:
                    return t == typeof(bool);
                case LuaType.Table:
                    return t == typeof(LuaTable) || t.IsArray || t == typeof(Vector2) || t == typeof(Vector3);
                case LuaType.Function:
                    return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
                default:
                    return LuaState.TryGetObject(l, i, out object o) && t.IsInstanceOfType(o);
            }
        }

        // The value at i as a t, after Is said yes.
        static object To(Lua l, int i, Type t)
        {
            switch (l.Type(i))
            {
                case LuaType.Number when t != typeof(object):
                    double d = l.ToNumber(i);
                    return t == typeof(float) || t == typeof(double) ? Convert.ChangeType(d, t) : Convert.ChangeType((long)d, t);
                case LuaType.String when t == typeof(byte[]):
                    return l.ToBuffer(i, false);
                case LuaType.Function when t != typeof(object) && t != typeof(LuaFunction):
                    return CreateDelegate(t, (LuaFunction)Get(l, i), null, false);
                case LuaType.Table when t == typeof(Vector2) || t == typeof(Vector3):
                    float x = Field(l, i, "x"), y = Field(l, i, "y");
                    return t == typeof(Vector2) ? new Vector2(x, y) : (object)new Vector3(x, y, Field(l, i, "z"));
                case LuaType.Table when t.IsArray:
                    i = l.AbsIndex(i);
                    Array a = Array.CreateInstance(t.GetElementType(), (int)l.RawLen(i));
                    for (int k = 0; k < a.Length; k++)
                    {
                        l.RawGetInteger(i, k + 1);
                        object e = Is(l, -1, t.GetElementType()) ? To(l, -1, t.GetElementType()) : throw ArgError(l, i, t.Name);
                        a.SetValue(e, k);
                        l.Pop(1);
                    }
                    return a;
                default:
                    return Get(l, i);
            }
        }

        static float Field(Lua l, int i, string name)
        {
            i = l.AbsIndex(i);
            LuaState.PushStr(l, name);
            l.RawGet(i);
            float f = (float)l.ToNumber(-1);
            l.Pop(1);
            return f;
        }

        public static object CheckObject(IntPtr L, int pos, Type type)
        {
            Lua l = Lua.FromIntPtr(L);
            if (type.IsEnum && l.Type(pos) == LuaType.Number)
            {
                return Enum.ToObject(type, (long)l.ToNumber(pos));
            }
            return Is(l, pos, type) ? To(l, pos, type) : throw ArgError(l, pos, type.Name);
        }

        public static object CheckObject<T>(IntPtr L, int pos) => CheckObject(L, pos, typeof(T));

        public static T[] CheckObjectArray<T>(IntPtr L, int pos) => (T[])CheckObject(L, pos, typeof(T[]));

        public static T CheckDelegate<T>(IntPtr L, int pos) where T : Delegate => (T)CheckObject(L, pos, typeof(T));

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos) => (LuaFunction)CheckObject(L, pos, typeof(LuaFunction));
        public static LuaTable CheckLuaTable(IntPtr L, int pos) => (LuaTable)CheckObject(L, pos, typeof(LuaTable));
        public static byte[] CheckByteBuffer(IntPtr L, int pos) => (byte[])CheckObject(L, pos, typeof(byte[]));

        public static string CheckString(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaType t = l.Type(pos);
            return t == LuaType.String || t == LuaType.Number || t <= LuaType.Nil ? LuaState.Str(l, pos) : throw ArgError(l, pos, "string");
        }

        public static string ToString(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            return l.Type(pos) == LuaType.String || l.Type(pos) == LuaType.Number ? LuaState.Str(l, pos) : null;
        }

        public static Vector2 ToVector2(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            return Is(l, pos, typeof(Vector2)) ? (Vector2)To(l, pos, typeof(Vector2)) : default;
        }

        // Any value: primitives as Lua values, LuaFunction/LuaTable as themselves, Vector2/3 as {x, y, z} tables,
        // LuaByteBuffer as a string, a destroyed UnityEngine.Object as nil, anything else as userdata.
        public static void Push(IntPtr L, object o)
        {
            Lua l = Lua.FromIntPtr(L);
            switch (o)
            {
                case null:
                    l.PushNil();
                    break;
                case string s:
                    LuaState.PushStr(l, s);
                    break;
                case bool b:
                    l.PushBoolean(b);
                    break;
                case float or double:
                    LuaDLL.PushNumber(l, Convert.ToDouble(o));
                    break;
                case IConvertible c when o.GetType().IsPrimitive:
                    l.PushInteger(c.ToInt64(null));
                    break;
                case LuaBaseRef r:
                    r.PushRef(l);
                    break;
                case LuaByteBuffer bb:
                    l.PushBuffer(bb.buffer);
                    break;
                case Vector2 v:
                    PushVector(l, v.x, v.y, null);
                    break;
                case Vector3 v:
                    PushVector(l, v.x, v.y, v.z);
                    break;
                default:
                    PushObject(L, o);
                    break;
            }
        }

        static void PushVector(Lua l, float x, float y, float? z)
        {
            l.CreateTable(0, 3);
            LuaDLL.PushNumber(l, x);
            l.SetField(-2, "x");
            LuaDLL.PushNumber(l, y);
            l.SetField(-2, "y");
            if (z != null)
            {
                LuaDLL.PushNumber(l, z.Value);
                l.SetField(-2, "z");
            }
        }

        public static void PushObject(IntPtr L, object o)
        {
            Lua l = Lua.FromIntPtr(L);
            if (o == null || o is UnityEngine.Object u && u == null)
            {
                l.PushNil();
            }
            else
            {
                LuaState.Get(l).PushUserData(l, o);
            }
        }

        public static void PushSealed<T>(IntPtr L, T o) => PushObject(L, o);

        public static int op_ToString(IntPtr L)
        {
            LuaDLL.lua_pushstring(L, ToObject(L, 1)?.ToString() ?? "null");
            return 1;
        }
    }

    public static class TypeChecker
    {
        static bool Check<T>(IntPtr L, int pos) => TypeTraits<T>.Check?.Invoke(L, pos) ?? ToLua.Is(Lua.FromIntPtr(L), pos, typeof(T));

        public static bool CheckTypes<T1>(IntPtr L, int pos) => Check<T1>(L, pos);
        public static bool CheckTypes<T1, T2>(IntPtr L, int pos) => Check<T1>(L, pos) && Check<T2>(L, pos + 1);
        public static bool CheckDelegateType(Type type, IntPtr L, int pos) => ToLua.Is(Lua.FromIntPtr(L), pos, type);
        public static bool CheckEnumType(Type type, IntPtr L, int pos) => ToLua.Is(Lua.FromIntPtr(L), pos, type);
    }

    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check;

        public static void Init(Func<IntPtr, int, bool> check) => Check = check;
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push;
    }

    // The creator is the project's DelegateCreate: (LuaFunction func, LuaTable self, bool withSelf) -> T.
    public static class DelegateTraits<T> where T : Delegate
    {
        public static void Init(Delegate create) => ToLua.creators[typeof(T)] = create;

        public static T Create(LuaFunction func) => (T)ToLua.CreateDelegate(typeof(T), func, null, false);
        public static T Create(LuaFunction func, LuaTable self) => (T)ToLua.CreateDelegate(typeof(T), func, self, true);
    }
}
