/*
 * Wraps script functions held through LuaInterface so that C# code can call them as ordinary typed
 * delegates: event callbacks, tween getters and setters, comparers, validators and the like. Each
 * nested wrapper class matches one delegate signature and offers two entry points. One calls the
 * function with just the delegate's arguments; the other first passes a stored script table as an
 * extra leading argument. Each factory method picks one of those entry points from its flag and
 * binds it to the delegate type. It also records the bound method on the wrapper. Matching Check_
 * and Push_ helpers test a script stack slot against that delegate type, or put such a delegate
 * back onto the stack.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;

public partial class DelegateFactory
{
	// Builds a delegate of one registered type from a script function; flag binds self as the first argument.
	public delegate Delegate DelegateCreate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag);

	/// <summary>
	/// Maps a delegate type to the DelegateCreate that builds it. Lookups compare Type objects
	/// exactly, so closed generics such as UnityAction&lt;bool&gt; and UnityAction&lt;int&gt; are
	/// separate keys that each need their own entry. Adding the same Type twice with Add throws,
	/// while the indexer replaces the old entry.
	/// </summary>
	public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();

	/// <summary>
	/// A single instance made when the class is first initialized. The factory, Check_ and Push_
	/// methods below are instance members.
	/// </summary>
	static DelegateFactory factory = new DelegateFactory();

    /// <summary>
    /// Wrapper for a parameterless, void callback. Every wrapper class below repeats this shape:
    /// two constructors that hand func (and optionally self) to the LuaDelegate base, then a Call
    /// and a CallWithSelf whose parameter lists and return type match one delegate signature, so
    /// either can be bound as a method group.
    /// </summary>
    class DG_Tweening_TweenCallback_Event : LuaInterface.LuaDelegate
    {
        /// <summary>
        /// Used when no self table is bound; only Call is meant to be bound to a delegate built
        /// from this instance.
        /// </summary>
        public DG_Tweening_TweenCallback_Event(LuaInterface.LuaFunction func) : base(func) { }
        /// <summary>
        /// Keeps a table alongside the function so CallWithSelf can pass it as the first script
        /// argument, as a method call with a receiver would.
        /// </summary>
        public DG_Tweening_TweenCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
        public void Call()
		{
			// With no arguments to pass and nothing to read back, the single func.Call() stands in
			// for the begin/push/call/end sequence the other methods spell out.
			func.Call();
		}

		/// <summary>
		/// The table must be pushed before any delegate arguments, so the script function sees it
		/// as its first parameter and the real arguments shift one place right.
		/// </summary>
		public void CallWithSelf()
		{
            // BeginPCall opens the call, each Push adds one argument in order, PCall runs the
            // function in protected mode, and EndPCall closes the call; every method in this class
            // family keeps that order.
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			func.EndPCall();
		}
    }

	/// <summary>
	/// Same shape as the wrapper above, matched to the parameterless System.Action signature.
	/// </summary>
	class System_Action_Event : LuaInterface.LuaDelegate
	{
		public System_Action_Event(LuaInterface.LuaFunction func) : base(func) { }
		public System_Action_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}
    /// <summary>
    /// Parameterless void wrapper matched to UnityEngine.Events.UnityAction.
    /// </summary>
    class UnityEngine_Events_UnityAction_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_Events_UnityAction_Event(LuaInterface.LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
        public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			func.EndPCall();
		}
    }
	/// <summary>
	/// Wraps a predicate over an int: the script function receives the int and its result is read
	/// back as a bool.
	/// </summary>
	class System_Predicate_int_Event : LuaInterface.LuaDelegate
	{
		public System_Predicate_int_Event(LuaInterface.LuaFunction func) : base(func) { }
		public System_Predicate_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public bool Call(int param0)
		{
			// Arguments must be pushed between BeginPCall and PCall; pushing after PCall would not
			// reach the function.
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// The result is taken after PCall and before EndPCall closes the call. CheckBoolean
			// reads the function's return value as a bool; what happens on a non-boolean result is
			// up to that check.
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// Same as Call, except the bound table goes in first, so the script sees (self, value).
		/// </summary>
		public bool CallWithSelf(int param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Void wrapper taking one int; nothing is read back, so PCall is followed straight by
	/// EndPCall.
	/// </summary>
	class System_Action_int_Event : LuaInterface.LuaDelegate
	{
		public System_Action_int_Event(LuaInterface.LuaFunction func) : base(func) { }
		public System_Action_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(int param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(int param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Wraps a two-int comparer: the script receives both ints in order and returns a number whose
	/// sign orders them.
	/// </summary>
	class System_Comparison_int_Event : LuaInterface.LuaDelegate
	{
		public System_Comparison_int_Event(LuaInterface.LuaFunction func) : base(func) { }
		public System_Comparison_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public int Call(int param0, int param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			// The explicit cast to int truncates toward zero. A script that returns -0.5 therefore
			// yields 0, and the pair counts as equal rather than "less than"; 1.9 yields 1.
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// With self bound the script sees (self, a, b); the return value is truncated the same way
		/// as in Call.
		/// </summary>
		public int CallWithSelf(int param0, int param1)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Wraps a function from int to int; the single argument goes in, one number comes back.
	/// </summary>
	class System_Func_int_int_Event : LuaInterface.LuaDelegate
	{
		public System_Func_int_int_Event(LuaInterface.LuaFunction func) : base(func) { }
		public System_Func_int_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public int Call(int param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// Truncating cast: a script result of 3.7 becomes 3 and -3.7 becomes -3.
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public int CallWithSelf(int param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Getter wrapper: takes no arguments and returns the script's number as a float.
	/// </summary>
	class DG_Tweening_Core_DOGetter_float_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_float_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_float_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public float Call()
		{
			func.BeginPCall();
			func.PCall();
			// The number read back is narrowed by an explicit cast to float, so digits beyond
			// float precision are dropped.
			float ret = (float)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// Even with no delegate arguments, the bound table is still pushed so the script function
		/// has its receiver.
		/// </summary>
		public float CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			float ret = (float)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Setter wrapper: the float is pushed as the only argument and any script result is ignored.
	/// </summary>
	class DG_Tweening_Core_DOSetter_float_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_float_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_float_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(float param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(float param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Getter for double; the number read back is assigned without a cast.
	/// </summary>
	class DG_Tweening_Core_DOGetter_double_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_double_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_double_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public double Call()
		{
			func.BeginPCall();
			func.PCall();
			// No narrowing happens here, unlike the float and integer getters.
			double ret = func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public double CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			double ret = func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Setter for double: one value in, nothing read back.
	/// </summary>
	class DG_Tweening_Core_DOSetter_double_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_double_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_double_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(double param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(double param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Getter for int; fractional script results are cut down to whole numbers.
	/// </summary>
	class DG_Tweening_Core_DOGetter_int_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_int_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public int Call()
		{
			func.BeginPCall();
			func.PCall();
			// Truncation toward zero: a script returning -2.5 yields -2, and 2.99 yields 2.
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public int CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Setter for int, pushing the value as the only argument.
	/// </summary>
	class DG_Tweening_Core_DOSetter_int_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_int_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(int param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(int param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Getter for uint, built the same way as the int getter but with an unsigned cast.
	/// </summary>
	class DG_Tweening_Core_DOGetter_uint_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_uint_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_uint_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public uint Call()
		{
			func.BeginPCall();
			func.PCall();
			// The explicit cast drops any fractional part; 7.8 becomes 7.
			uint ret = (uint)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public uint CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			uint ret = (uint)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Setter for uint: the value is pushed as is, and no result is read.
	/// </summary>
	class DG_Tweening_Core_DOSetter_uint_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_uint_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_uint_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(uint param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(uint param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Getter for long; the script's number is cast to long after the call.
	/// </summary>
	class DG_Tweening_Core_DOGetter_long_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_long_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_long_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public long Call()
		{
			func.BeginPCall();
			func.PCall();
			// Truncates toward zero like the other integer getters, for example 10.5 to 10.
			long ret = (long)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public long CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			long ret = (long)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Setter for long, one argument pushed before PCall.
	/// </summary>
	class DG_Tweening_Core_DOSetter_long_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_long_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_long_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(long param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(long param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Getter for ulong, read as a number and cast down to ulong.
	/// </summary>
	class DG_Tweening_Core_DOGetter_ulong_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_ulong_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_ulong_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public ulong Call()
		{
			func.BeginPCall();
			func.PCall();
			// Any fractional part is discarded by the explicit cast, so 4.9 becomes 4.
			ulong ret = (ulong)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public ulong CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			ulong ret = (ulong)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Setter for ulong, pushing a single value.
	/// </summary>
	class DG_Tweening_Core_DOSetter_ulong_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_ulong_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_ulong_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(ulong param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(ulong param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Getter for string; here the result is read with the generic CheckValue rather than a numeric
	/// check.
	/// </summary>
	class DG_Tweening_Core_DOGetter_string_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_string_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_string_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public string Call()
		{
			func.BeginPCall();
			func.PCall();
			// CheckValue<string> converts the function's return value to a string; a return value
			// of another kind is handled by that check, not here.
			string ret = func.CheckValue<string>();
			func.EndPCall();
			return ret;
		}

		public string CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			string ret = func.CheckValue<string>();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Setter for string, passing the text as the only script argument.
	/// </summary>
	class DG_Tweening_Core_DOSetter_string_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_string_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_string_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(string param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Getter returning a UnityEngine.Vector2 that is read from the script result through
	/// CheckValue.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public UnityEngine.Vector2 Call()
		{
			func.BeginPCall();
			func.PCall();
			// The struct is produced from the function's return value inside the open call, before
			// EndPCall.
			UnityEngine.Vector2 ret = func.CheckValue<UnityEngine.Vector2>();
			func.EndPCall();
			return ret;
		}

		public UnityEngine.Vector2 CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			UnityEngine.Vector2 ret = func.CheckValue<UnityEngine.Vector2>();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Setter for Vector2: the struct is pushed as one argument.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(UnityEngine.Vector2 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector2 param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Getter returning a Vector3 read back through CheckValue.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public UnityEngine.Vector3 Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Vector3 ret = func.CheckValue<UnityEngine.Vector3>();
			func.EndPCall();
			return ret;
		}

		public UnityEngine.Vector3 CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			UnityEngine.Vector3 ret = func.CheckValue<UnityEngine.Vector3>();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Setter for Vector3, one struct argument and no result.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector3 param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Getter returning a Vector4 read back through CheckValue.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public UnityEngine.Vector4 Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Vector4 ret = func.CheckValue<UnityEngine.Vector4>();
			func.EndPCall();
			return ret;
		}

		public UnityEngine.Vector4 CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			UnityEngine.Vector4 ret = func.CheckValue<UnityEngine.Vector4>();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Setter for Vector4, pushing the struct as the sole argument.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(UnityEngine.Vector4 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector4 param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Getter returning a Quaternion read back through CheckValue.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public UnityEngine.Quaternion Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Quaternion ret = func.CheckValue<UnityEngine.Quaternion>();
			func.EndPCall();
			return ret;
		}

		public UnityEngine.Quaternion CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			UnityEngine.Quaternion ret = func.CheckValue<UnityEngine.Quaternion>();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Setter for Quaternion; the self variant puts the table before the rotation.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(UnityEngine.Quaternion param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Quaternion param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Getter returning a Color read back through CheckValue.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public UnityEngine.Color Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Color ret = func.CheckValue<UnityEngine.Color>();
			func.EndPCall();
			return ret;
		}

		public UnityEngine.Color CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			UnityEngine.Color ret = func.CheckValue<UnityEngine.Color>();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Setter for Color, pushing the value as one argument.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(UnityEngine.Color param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Color param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Getter returning a Rect read back through CheckValue.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public UnityEngine.Rect Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Rect ret = func.CheckValue<UnityEngine.Rect>();
			func.EndPCall();
			return ret;
		}

		public UnityEngine.Rect CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			UnityEngine.Rect ret = func.CheckValue<UnityEngine.Rect>();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Setter for Rect; nothing is read after PCall.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(UnityEngine.Rect param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Rect param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Getter returning a RectOffset; unlike the struct getters above, the result is a class
	/// instance, read through the same CheckValue path.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public UnityEngine.RectOffset Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.RectOffset ret = func.CheckValue<UnityEngine.RectOffset>();
			func.EndPCall();
			return ret;
		}

		public UnityEngine.RectOffset CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			UnityEngine.RectOffset ret = func.CheckValue<UnityEngine.RectOffset>();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Setter for RectOffset, passing the object reference to the script.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(UnityEngine.RectOffset param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.RectOffset param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Void callback that receives a Camera as its one argument.
	/// </summary>
	class UnityEngine_Camera_CameraCallback_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Camera_CameraCallback_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UnityEngine_Camera_CameraCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(UnityEngine.Camera param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Camera param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Void tween callback carrying one float argument.
	/// </summary>
	class DG_Tweening_TweenCallback_float_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_TweenCallback_float_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_TweenCallback_float_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(float param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(float param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Ease-function wrapper: four floats go in, in parameter order, and one float comes back.
	/// </summary>
	class DG_Tweening_EaseFunction_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_EaseFunction_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_EaseFunction_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public float Call(float param0, float param1, float param2, float param3)
		{
			func.BeginPCall();
			// Argument order matters: the script receives param0 through param3 as its first four
			// parameters, or as its second through fifth when self is bound.
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			// The script's number is narrowed to float by the explicit cast before EndPCall.
			float ret = (float)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public float CallWithSelf(float param0, float param1, float param2, float param3)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			float ret = (float)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// Void tween callback carrying one int argument.
	/// </summary>
	class DG_Tweening_TweenCallback_int_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_TweenCallback_int_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DG_Tweening_TweenCallback_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(int param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(int param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Parameterless void callback; Call uses the short func.Call() path like the other no-argument
	/// void wrappers.
	/// </summary>
	class UnityEngine_Application_LowMemoryCallback_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Application_LowMemoryCallback_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UnityEngine_Application_LowMemoryCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Void callback with three arguments pushed in order: a string, a bool, then another string.
	/// </summary>
	class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(string param0, bool param1, string param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0, bool param1, string param2)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Void callback with two strings followed by a UnityEngine.LogType value.
	/// </summary>
	class UnityEngine_Application_LogCallback_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Application_LogCallback_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UnityEngine_Application_LogCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(string param0, string param1, UnityEngine.LogType param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			// The enum is pushed through its own Push overload, after the two strings, so it
			// arrives as the third script argument.
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Void callback whose one argument is a float array, pushed as a single value.
	/// </summary>
	class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(float[] param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(float[] param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Void callback taking one int, same sequence as the other single-int void wrappers.
	/// </summary>
	class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(int param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(int param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Void callback receiving a RectTransform as its one argument.
	/// </summary>
	class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(UnityEngine.RectTransform param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.RectTransform param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// UnityAction&lt;float&gt; wrapper: one float in, no result.
	/// </summary>
	class UnityEngine_Events_UnityAction_float_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Events_UnityAction_float_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_float_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(float param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(float param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// UnityAction&lt;int&gt; wrapper: one int in, no result.
	/// </summary>
	class UnityEngine_Events_UnityAction_int_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Events_UnityAction_int_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(int param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(int param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// UnityAction&lt;string&gt; wrapper: one string in, no result.
	/// </summary>
	class UnityEngine_Events_UnityAction_string_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Events_UnityAction_string_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_string_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(string param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// UnityAction&lt;Vector2&gt; wrapper: one Vector2 in, no result.
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(UnityEngine.Vector2 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector2 param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Void callback with a GameObject and then an int, pushed in that order.
	/// </summary>
	class System_Action_UnityEngine_GameObject_int_Event : LuaInterface.LuaDelegate
	{
		public System_Action_UnityEngine_GameObject_int_Event(LuaInterface.LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_GameObject_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(UnityEngine.GameObject param0, int param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.GameObject param0, int param1)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Parameterless void callback taking the func.Call() shortcut for the no-self case.
	/// </summary>
	class UnityEngine_Canvas_WillRenderCanvases_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Canvas_WillRenderCanvases_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UnityEngine_Canvas_WillRenderCanvases_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Void callback with one GameObject argument.
	/// </summary>
	class UIEventListener_VoidDelegate_Event : LuaInterface.LuaDelegate
	{
		public UIEventListener_VoidDelegate_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UIEventListener_VoidDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(UnityEngine.GameObject param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.GameObject param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Void callback with two ints pushed in parameter order.
	/// </summary>
	class GridScroller_OnChange_Event : LuaInterface.LuaDelegate
	{
		public GridScroller_OnChange_Event(LuaInterface.LuaFunction func) : base(func) { }
		public GridScroller_OnChange_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(int param0, int param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(int param0, int param1)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Validator wrapper: a string, an int and a char go in, and a char comes back.
	/// </summary>
	class UnityEngine_UI_InputField_OnValidateInput_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_UI_InputField_OnValidateInput_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UnityEngine_UI_InputField_OnValidateInput_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public char Call(string param0, int param1, char param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			// The returned number is cast straight to char, so a script returning 65 yields 'A'
			// and 0 yields '\0'; fractions are truncated first.
			char ret = (char)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// The self variant pushes the table before the string, int and char, so the script sees
		/// four parameters.
		/// </summary>
		public char CallWithSelf(string param0, int param1, char param2)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			char ret = (char)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}
	/// <summary>
	/// UnityAction&lt;bool&gt; wrapper; it is the Event class that the
	/// UnityEngine_Events_UnityAction_bool factory below binds.
	/// </summary>
	class UnityEngine_Events_UnityAction_bool_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Events_UnityAction_bool_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_bool_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(bool param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(bool param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Void callback with one bool argument; the Switch_OnSwitchDelegate factory below binds it.
	/// </summary>
	class Switch_OnSwitchDelegate_Event : LuaInterface.LuaDelegate
	{
		public Switch_OnSwitchDelegate_Event(LuaInterface.LuaFunction func) : base(func) { }
		public Switch_OnSwitchDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(bool param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(bool param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Parameterless void callback, bound by the TextMask_OnSpeakEndFunc factory below.
	/// </summary>
	class TextMask_OnSpeakEndFunc_Event : LuaInterface.LuaDelegate
	{
		public TextMask_OnSpeakEndFunc_Event(LuaInterface.LuaFunction func) : base(func) { }
		public TextMask_OnSpeakEndFunc_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Parameterless void callback, bound by the MediaPlayerCtrl_VideoResize factory below.
	/// </summary>
	class MediaPlayerCtrl_VideoResize_Event : LuaInterface.LuaDelegate
	{
		public MediaPlayerCtrl_VideoResize_Event(LuaInterface.LuaFunction func) : base(func) { }
		public MediaPlayerCtrl_VideoResize_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Parameterless void callback, bound by the MediaPlayerCtrl_VideoReady factory below.
	/// </summary>
	class MediaPlayerCtrl_VideoReady_Event : LuaInterface.LuaDelegate
	{
		public MediaPlayerCtrl_VideoReady_Event(LuaInterface.LuaFunction func) : base(func) { }
		public MediaPlayerCtrl_VideoReady_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Parameterless void callback, bound by the MediaPlayerCtrl_VideoEnd factory below.
	/// </summary>
	class MediaPlayerCtrl_VideoEnd_Event : LuaInterface.LuaDelegate
	{
		public MediaPlayerCtrl_VideoEnd_Event(LuaInterface.LuaFunction func) : base(func) { }
		public MediaPlayerCtrl_VideoEnd_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Void callback with two MediaPlayerCtrl.MEDIAPLAYER_ERROR values pushed in order.
	/// </summary>
	class MediaPlayerCtrl_VideoError_Event : LuaInterface.LuaDelegate
	{
		public MediaPlayerCtrl_VideoError_Event(LuaInterface.LuaFunction func) : base(func) { }
		public MediaPlayerCtrl_VideoError_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(MediaPlayerCtrl.MEDIAPLAYER_ERROR param0, MediaPlayerCtrl.MEDIAPLAYER_ERROR param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(MediaPlayerCtrl.MEDIAPLAYER_ERROR param0, MediaPlayerCtrl.MEDIAPLAYER_ERROR param1)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Parameterless void callback, bound by the MediaPlayerCtrl_VideoFirstFrameReady factory
	/// below.
	/// </summary>
	class MediaPlayerCtrl_VideoFirstFrameReady_Event : LuaInterface.LuaDelegate
	{
		public MediaPlayerCtrl_VideoFirstFrameReady_Event(LuaInterface.LuaFunction func) : base(func) { }
		public MediaPlayerCtrl_VideoFirstFrameReady_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Parameterless void callback, bound by the LuaBridge_delayCallFunc factory below.
	/// </summary>
	class LuaBridge_delayCallFunc_Event : LuaInterface.LuaDelegate
	{
		public LuaBridge_delayCallFunc_Event(LuaInterface.LuaFunction func) : base(func) { }
		public LuaBridge_delayCallFunc_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Void callback whose one argument is typed object; which Push overload runs is fixed at
	/// compile time by the static type object, not by the runtime value.
	/// </summary>
	class UILuaBridge_onChangleValue_Event : LuaInterface.LuaDelegate
	{
		public UILuaBridge_onChangleValue_Event(LuaInterface.LuaFunction func) : base(func) { }
		public UILuaBridge_onChangleValue_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(object param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(object param0)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Parameterless void callback, bound by the GalvaTra_Callback factory below.
	/// </summary>
	class GalvaTra_Callback_Event : LuaInterface.LuaDelegate
	{
		public GalvaTra_Callback_Event(LuaInterface.LuaFunction func) : base(func) { }
		public GalvaTra_Callback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Void callback with a string then a float, pushed in that order.
	/// </summary>
	class DownManager_OnDown_Event : LuaInterface.LuaDelegate
	{
		public DownManager_OnDown_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DownManager_OnDown_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call(string param0, float param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0, float param1)
		{
            func.BeginPCall();
            func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Parameterless void callback, bound by the DownManager_OnDownComplete factory below.
	/// </summary>
	class DownManager_OnDownComplete_Event : LuaInterface.LuaDelegate
	{
		public DownManager_OnDownComplete_Event(LuaInterface.LuaFunction func) : base(func) { }
		public DownManager_OnDownComplete_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}
	/// <summary>
	/// Parameterless void callback, bound by the TimeTaskDelegate factory below.
	/// </summary>
	class TimeTaskDelegate_Event : LuaInterface.LuaDelegate
	{
		public TimeTaskDelegate_Event(LuaInterface.LuaFunction func) : base(func) { }
		public TimeTaskDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) :base(func, self) { }
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
            func.BeginPCall();
            func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	
	/// <summary>
	/// Builds a UnityAction&lt;bool&gt; from a script function. A null func gives a do-nothing
	/// delegate. flag false binds Call on a wrapper holding only func. flag true binds CallWithSelf
	/// on a wrapper holding func and self. The signature matches DelegateCreate, and a method group
	/// returning a specific delegate type converts to it by return-type covariance.
	/// </summary>
	public UnityEngine.Events.UnityAction<System.Boolean> UnityEngine_Events_UnityAction_bool(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		// A null function still yields a non-null delegate, so callers can invoke the result
		// without a null check; the bool argument is ignored.
		if (func == null)
		{
			UnityEngine.Events.UnityAction<System.Boolean> f = (param0) =>
			{
				return;
			}; return f;
		}
		// When flag is false, self is never stored, even if a table was passed.
		if (flag == false)
		{
			UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func);
			// Binding the method group ties the delegate to this wrapper instance, which keeps the
			// wrapper and its func reachable for as long as the delegate is.
			UnityEngine.Events.UnityAction<System.Boolean> d = target.Call;
			// Records on the wrapper the MethodInfo of whichever entry point the delegate was
			// bound to, here Call.
			target.method = d.Method;
			return d;
		}
		else
		{
			// With flag true, self goes into the wrapper, and CallWithSelf will push it ahead of
			// the bool on every invocation.
			UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func, self);
			UnityEngine.Events.UnityAction<System.Boolean> d = target.CallWithSelf;
			// Here the recorded MethodInfo is that of CallWithSelf, so it differs between the two
			// branches.
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Asks TypeChecker whether the value at stack index pos of state L can serve as a
	/// UnityAction&lt;bool&gt;; the exact closed generic type is what gets compared.
	/// </summary>
	bool Check_UnityEngine_Events_UnityAction_bool(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.Boolean>), L, pos);
	}

	/// <summary>
	/// Pushes the delegate onto the stack of state L through ToLua.Push; the Push_ helpers below
	/// all take this one path.
	/// </summary>
	void Push_UnityEngine_Events_UnityAction_bool(System.IntPtr L, UnityEngine.Events.UnityAction<System.Boolean> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}
	
	/// <summary>
	/// Same three-way choice as above, producing Switch.OnSwitchDelegate: no-op for null func, Call
	/// without self, CallWithSelf with self.
	/// </summary>
	public Switch.OnSwitchDelegate Switch_OnSwitchDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The placeholder takes the delegate's one bool parameter and returns immediately.
			Switch.OnSwitchDelegate f = (param0) =>
			{
				return;
			}; return f;
		}
		if (flag == false)
		{
			Switch_OnSwitchDelegate_Event target = new Switch_OnSwitchDelegate_Event(func);
			Switch.OnSwitchDelegate d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			Switch_OnSwitchDelegate_Event target = new Switch_OnSwitchDelegate_Event(func, self);
			Switch.OnSwitchDelegate d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Stack check against typeof(Switch.OnSwitchDelegate) at index pos.
	/// </summary>
	bool Check_Switch_OnSwitchDelegate(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(Switch.OnSwitchDelegate), L, pos);
	}

	/// <summary>
	/// Pushes a Switch.OnSwitchDelegate back onto the stack of L.
	/// </summary>
	void Push_Switch_OnSwitchDelegate(System.IntPtr L, Switch.OnSwitchDelegate o)
	{
		LuaInterface.ToLua.Push(L, o);
	}
	
	/// <summary>
	/// Factory for the parameterless TextMask.OnSpeakEndFunc; its null-func placeholder takes no
	/// arguments.
	/// </summary>
	public TextMask.OnSpeakEndFunc TextMask_OnSpeakEndFunc(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			TextMask.OnSpeakEndFunc f = () =>
			{
				return;
			}; return f;
		}
		if (flag == false)
		{
			// Without self, the bound Call goes through func.Call() directly.
			TextMask_OnSpeakEndFunc_Event target = new TextMask_OnSpeakEndFunc_Event(func);
			TextMask.OnSpeakEndFunc d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			// With self, CallWithSelf opens a full protected call just to push the table.
			TextMask_OnSpeakEndFunc_Event target = new TextMask_OnSpeakEndFunc_Event(func, self);
			TextMask.OnSpeakEndFunc d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Stack check against typeof(TextMask.OnSpeakEndFunc).
	/// </summary>
	bool Check_TextMask_OnSpeakEndFunc(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(TextMask.OnSpeakEndFunc), L, pos);
	}

	void Push_TextMask_OnSpeakEndFunc(System.IntPtr L, TextMask.OnSpeakEndFunc o)
	{
		LuaInterface.ToLua.Push(L, o);
	}
	
	/// <summary>
	/// Factory for MediaPlayerCtrl.VideoResize, following the same null, flag-false and flag-true
	/// branches.
	/// </summary>
	public MediaPlayerCtrl.VideoResize MediaPlayerCtrl_VideoResize(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			MediaPlayerCtrl.VideoResize f = () =>
			{
				return;
			}; return f;
		}
		if (flag == false)
		{
			// Each invocation of the factory makes a new wrapper, so two calls with the same func
			// give two distinct delegates.
			MediaPlayerCtrl_VideoResize_Event target = new MediaPlayerCtrl_VideoResize_Event(func);
			MediaPlayerCtrl.VideoResize d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			MediaPlayerCtrl_VideoResize_Event target = new MediaPlayerCtrl_VideoResize_Event(func, self);
			MediaPlayerCtrl.VideoResize d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Stack check against typeof(MediaPlayerCtrl.VideoResize).
	/// </summary>
	bool Check_MediaPlayerCtrl_VideoResize(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(MediaPlayerCtrl.VideoResize), L, pos);
	}

	void Push_MediaPlayerCtrl_VideoResize(System.IntPtr L, MediaPlayerCtrl.VideoResize o)
	{
		LuaInterface.ToLua.Push(L, o);
	}
	
	/// <summary>
	/// Factory for MediaPlayerCtrl.VideoReady; the parameterless placeholder covers a null func.
	/// </summary>
	public MediaPlayerCtrl.VideoReady MediaPlayerCtrl_VideoReady(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			MediaPlayerCtrl.VideoReady f = () =>
			{
				return;
			}; return f;
		}
		if (flag == false)
		{
			MediaPlayerCtrl_VideoReady_Event target = new MediaPlayerCtrl_VideoReady_Event(func);
			MediaPlayerCtrl.VideoReady d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			// self is only consulted on this branch, and only by CallWithSelf.
			MediaPlayerCtrl_VideoReady_Event target = new MediaPlayerCtrl_VideoReady_Event(func, self);
			MediaPlayerCtrl.VideoReady d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Stack check against typeof(MediaPlayerCtrl.VideoReady).
	/// </summary>
	bool Check_MediaPlayerCtrl_VideoReady(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(MediaPlayerCtrl.VideoReady), L, pos);
	}

	void Push_MediaPlayerCtrl_VideoReady(System.IntPtr L, MediaPlayerCtrl.VideoReady o)
	{
		LuaInterface.ToLua.Push(L, o);
	}
	
	/// <summary>
	/// Factory for MediaPlayerCtrl.VideoEnd with the usual three outcomes.
	/// </summary>
	public MediaPlayerCtrl.VideoEnd MediaPlayerCtrl_VideoEnd(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			MediaPlayerCtrl.VideoEnd f = () =>
			{
				return;
			}; return f;
		}
		if (flag == false)
		{
			MediaPlayerCtrl_VideoEnd_Event target = new MediaPlayerCtrl_VideoEnd_Event(func);
			MediaPlayerCtrl.VideoEnd d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			MediaPlayerCtrl_VideoEnd_Event target = new MediaPlayerCtrl_VideoEnd_Event(func, self);
			MediaPlayerCtrl.VideoEnd d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Stack check against typeof(MediaPlayerCtrl.VideoEnd).
	/// </summary>
	bool Check_MediaPlayerCtrl_VideoEnd(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(MediaPlayerCtrl.VideoEnd), L, pos);
	}

	void Push_MediaPlayerCtrl_VideoEnd(System.IntPtr L, MediaPlayerCtrl.VideoEnd o)
	{
		LuaInterface.ToLua.Push(L, o);
	}
	
	/// <summary>
	/// Factory for MediaPlayerCtrl.VideoError, whose delegate takes two error values.
	/// </summary>
	public MediaPlayerCtrl.VideoError MediaPlayerCtrl_VideoError(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The placeholder must declare both parameters to match the two-argument signature,
			// and ignores them.
			MediaPlayerCtrl.VideoError f = (param0, param1) =>
			{
				return;
			}; return f;
		}
		if (flag == false)
		{
			MediaPlayerCtrl_VideoError_Event target = new MediaPlayerCtrl_VideoError_Event(func);
			MediaPlayerCtrl.VideoError d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			// With self bound, the script receives (self, first error, second error).
			MediaPlayerCtrl_VideoError_Event target = new MediaPlayerCtrl_VideoError_Event(func, self);
			MediaPlayerCtrl.VideoError d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Stack check against typeof(MediaPlayerCtrl.VideoError).
	/// </summary>
	bool Check_MediaPlayerCtrl_VideoError(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(MediaPlayerCtrl.VideoError), L, pos);
	}

	void Push_MediaPlayerCtrl_VideoError(System.IntPtr L, MediaPlayerCtrl.VideoError o)
	{
		LuaInterface.ToLua.Push(L, o);
	}
	
	/// <summary>
	/// Factory for MediaPlayerCtrl.VideoFirstFrameReady; same branching as the other parameterless
	/// factories.
	/// </summary>
	public MediaPlayerCtrl.VideoFirstFrameReady MediaPlayerCtrl_VideoFirstFrameReady(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			MediaPlayerCtrl.VideoFirstFrameReady f = () =>
			{
				return;
			}; return f;
		}
		if (flag == false)
		{
			MediaPlayerCtrl_VideoFirstFrameReady_Event target = new MediaPlayerCtrl_VideoFirstFrameReady_Event(func);
			MediaPlayerCtrl.VideoFirstFrameReady d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			MediaPlayerCtrl_VideoFirstFrameReady_Event target = new MediaPlayerCtrl_VideoFirstFrameReady_Event(func, self);
			MediaPlayerCtrl.VideoFirstFrameReady d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Stack check against typeof(MediaPlayerCtrl.VideoFirstFrameReady).
	/// </summary>
	bool Check_MediaPlayerCtrl_VideoFirstFrameReady(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(MediaPlayerCtrl.VideoFirstFrameReady), L, pos);
	}

	void Push_MediaPlayerCtrl_VideoFirstFrameReady(System.IntPtr L, MediaPlayerCtrl.VideoFirstFrameReady o)
	{
		LuaInterface.ToLua.Push(L, o);
	}
	
	/// <summary>
	/// Factory for LuaBridge.delayCallFunc, a parameterless void delegate.
	/// </summary>
	public LuaBridge.delayCallFunc LuaBridge_delayCallFunc(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			LuaBridge.delayCallFunc f = () =>
			{
				return;
			}; return f;
		}
		if (flag == false)
		{
			LuaBridge_delayCallFunc_Event target = new LuaBridge_delayCallFunc_Event(func);
			LuaBridge.delayCallFunc d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			// The table captured here is pushed ahead of any arguments each time the delegate
			// fires.
			LuaBridge_delayCallFunc_Event target = new LuaBridge_delayCallFunc_Event(func, self);
			LuaBridge.delayCallFunc d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Stack check against typeof(LuaBridge.delayCallFunc).
	/// </summary>
	bool Check_LuaBridge_delayCallFunc(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(LuaBridge.delayCallFunc), L, pos);
	}

	void Push_LuaBridge_delayCallFunc(System.IntPtr L, LuaBridge.delayCallFunc o)
	{
		LuaInterface.ToLua.Push(L, o);
	}
	
	/// <summary>
	/// Factory for UILuaBridge.onChangleValue, whose single parameter is typed object.
	/// </summary>
	public UILuaBridge.onChangleValue UILuaBridge_onChangleValue(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The one-parameter placeholder accepts any object, including null, and does nothing.
			UILuaBridge.onChangleValue f = (param0) =>
			{
				return;
			}; return f;
		}
		if (flag == false)
		{
			UILuaBridge_onChangleValue_Event target = new UILuaBridge_onChangleValue_Event(func);
			UILuaBridge.onChangleValue d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			UILuaBridge_onChangleValue_Event target = new UILuaBridge_onChangleValue_Event(func, self);
			UILuaBridge.onChangleValue d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Stack check against typeof(UILuaBridge.onChangleValue).
	/// </summary>
	bool Check_UILuaBridge_onChangleValue(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UILuaBridge.onChangleValue), L, pos);
	}

	void Push_UILuaBridge_onChangleValue(System.IntPtr L, UILuaBridge.onChangleValue o)
	{
		LuaInterface.ToLua.Push(L, o);
	}
	
	/// <summary>
	/// Factory for GalvaTra.Callback, a parameterless void delegate.
	/// </summary>
	public GalvaTra.Callback GalvaTra_Callback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			GalvaTra.Callback f = () =>
			{
				return;
			}; return f;
		}
		if (flag == false)
		{
			GalvaTra_Callback_Event target = new GalvaTra_Callback_Event(func);
			GalvaTra.Callback d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			GalvaTra_Callback_Event target = new GalvaTra_Callback_Event(func, self);
			GalvaTra.Callback d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Stack check against typeof(GalvaTra.Callback).
	/// </summary>
	bool Check_GalvaTra_Callback(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(GalvaTra.Callback), L, pos);
	}

	void Push_GalvaTra_Callback(System.IntPtr L, GalvaTra.Callback o)
	{
		LuaInterface.ToLua.Push(L, o);
	}
	
	/// <summary>
	/// Factory for DownManager.OnDown, whose delegate carries a string and a float.
	/// </summary>
	public DownManager.OnDown DownManager_OnDown(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The placeholder declares both parameters to fit the signature and ignores them.
			DownManager.OnDown f = (param0, param1) =>
			{
				return;
			}; return f;
		}
		if (flag == false)
		{
			DownManager_OnDown_Event target = new DownManager_OnDown_Event(func);
			DownManager.OnDown d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			// With self bound, the script sees (self, text, number) on every call.
			DownManager_OnDown_Event target = new DownManager_OnDown_Event(func, self);
			DownManager.OnDown d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Stack check against typeof(DownManager.OnDown).
	/// </summary>
	bool Check_DownManager_OnDown(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DownManager.OnDown), L, pos);
	}

	void Push_DownManager_OnDown(System.IntPtr L, DownManager.OnDown o)
	{
		LuaInterface.ToLua.Push(L, o);
	}
	
	/// <summary>
	/// Factory for DownManager.OnDownComplete, a parameterless void delegate.
	/// </summary>
	public DownManager.OnDownComplete DownManager_OnDownComplete(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			DownManager.OnDownComplete f = () =>
			{
				return;
			}; return f;
		}
		if (flag == false)
		{
			DownManager_OnDownComplete_Event target = new DownManager_OnDownComplete_Event(func);
			DownManager.OnDownComplete d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DownManager_OnDownComplete_Event target = new DownManager_OnDownComplete_Event(func, self);
			DownManager.OnDownComplete d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Stack check against typeof(DownManager.OnDownComplete).
	/// </summary>
	bool Check_DownManager_OnDownComplete(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DownManager.OnDownComplete), L, pos);
	}

	void Push_DownManager_OnDownComplete(System.IntPtr L, DownManager.OnDownComplete o)
	{
		LuaInterface.ToLua.Push(L, o);
	}
	
	/// <summary>
	/// Factory for TimeTaskDelegate. The method shares its name with the delegate type it returns,
	/// and inside it that name still means the type, because lookup of a type name passes over
	/// methods.
	/// </summary>
	public TimeTaskDelegate TimeTaskDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Parameterless no-op returned when no function is given.
			TimeTaskDelegate f = () =>
			{
				return;
			}; return f;
		}
		if (flag == false)
		{
			TimeTaskDelegate_Event target = new TimeTaskDelegate_Event(func);
			TimeTaskDelegate d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			// Wrapper that holds both func and self, bound through CallWithSelf.
			TimeTaskDelegate_Event target = new TimeTaskDelegate_Event(func, self);
			TimeTaskDelegate d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Stack check against typeof(TimeTaskDelegate), where the typeof operand is again resolved as
	/// the type, not this method.
	/// </summary>
	bool Check_TimeTaskDelegate(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(TimeTaskDelegate), L, pos);
	}

	/// <summary>
	/// Pushes a TimeTaskDelegate onto the stack of L through the same ToLua.Push call as the other
	/// helpers.
	/// </summary>
	void Push_TimeTaskDelegate(System.IntPtr L, TimeTaskDelegate o)
	{
		LuaInterface.ToLua.Push(L, o);
	}
}
