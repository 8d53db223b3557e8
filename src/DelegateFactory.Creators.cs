/*
 * Turns Lua functions into typed .NET delegates for a fixed set of Unity, DG.Tweening, UI and
 * System delegate types, and gives each type a matching Check_ and Push_ helper. Every creator
 * takes the same path: a null func gets a no-op delegate that returns the type's zero or null
 * value. Otherwise a per-type _Event object is built around func, plus self when flag is true, and
 * a delegate bound to its Call or CallWithSelf method is returned. Before returning, the creator
 * stores that delegate's MethodInfo in the event object's method field. These members share no
 * state, and each call allocates a new event object and delegate, so two calls with the same func
 * give two unequal delegates.
 */
using System;
using LuaInterface;

public partial class DelegateFactory {

    /// <summary>
    /// Builds a Camera.CameraCallback from func. The three-way choice below (null, unbound, bound
    /// with self) is the pattern every creator in this class repeats; only the delegate type and
    /// the _Event class change from one creator to the next.
    /// </summary>
    public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, Boolean flag) {
	    // A null func yields a do-nothing delegate instead of null, so code that later invokes the
	    // result cannot hit a NullReferenceException. The lambda ignores its single argument and
	    // its empty body never reaches Lua.
	    if (func == null) {
		    UnityEngine.Camera.CameraCallback dummy = (param0) => {};
            return dummy;
	    }
	
	    // With flag false, self is not used at all and the event object is built from func alone.
	    // For example, flag false with a non-null self still takes this branch and drops self.
	    if (!flag) {
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func);
		    // Assigning the method group target.Call creates a delegate whose Target is the event
		    // object. That object, and the func it was given, stay reachable for as long as the
		    // returned delegate is referenced.
		    UnityEngine.Camera.CameraCallback result = target.Call;
            // result.Method is the MethodInfo of Call on the event class. It can only be read from
            // the delegate once the binding above has run, which is why this assignment comes
            // after it.
            target.method = result.Method;
		    return result;
	    }

        // With flag true, the event object receives both func and self, and the delegate binds
        // CallWithSelf instead of Call. Whether a null self is accepted is decided by the event
        // class's constructor, not checked here.
        UnityEngine_Camera_CameraCallback_Event target1 = new UnityEngine_Camera_CameraCallback_Event(func, self);
		UnityEngine.Camera.CameraCallback result1 = target1.CallWithSelf;
        // Same MethodInfo bookkeeping as the unbound branch, but here it names CallWithSelf. The
        // method field therefore records which of the two entry points this delegate goes through.
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Hands the closed delegate type, L and pos to TypeChecker.CheckDelegateType and returns its
    /// answer unchanged, with no caching or extra test. It has no access modifier, so it is private
    /// to DelegateFactory.
    /// </summary>
    bool Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Camera.CameraCallback),L,pos);
    }

    /// <summary>
    /// The static type of o picks the ToLua.Push overload at compile time. Widening the parameter
    /// to object or Delegate could route the value to a different overload.
    /// </summary>
    void Push_UnityEngine_Camera_CameraCallback(IntPtr L, UnityEngine.Camera.CameraCallback o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a TweenCallback&lt;float&gt;, whose delegate takes one float. When func is null, the
    /// float passed at invocation is discarded by the empty lambda.
    /// </summary>
    public DG.Tweening.TweenCallback<System.Single> DG_Tweening_TweenCallback_float(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.TweenCallback<System.Single> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_TweenCallback_float_Event target = new DG_Tweening_TweenCallback_float_Event(func);
		    DG.Tweening.TweenCallback<System.Single> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_TweenCallback_float_Event target1 = new DG_Tweening_TweenCallback_float_Event(func, self);
		DG.Tweening.TweenCallback<System.Single> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// typeof(TweenCallback&lt;float&gt;) and typeof(TweenCallback&lt;int&gt;) are distinct Type
    /// objects. So this helper and Check_DG_Tweening_TweenCallback_int ask CheckDelegateType about
    /// different types.
    /// </summary>
    bool Check_DG_Tweening_TweenCallback_float(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback<System.Single>),L,pos);
    }

    /// <summary>
    /// o is forwarded exactly as received, null included. How a null delegate is represented is
    /// left to ToLua.Push.
    /// </summary>
    void Push_DG_Tweening_TweenCallback_float(IntPtr L, DG.Tweening.TweenCallback<System.Single> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates an EaseFunction, the only delegate here that takes four arguments and returns a
    /// float. Routing on func and flag is identical to the other creators.
    /// </summary>
    public DG.Tweening.EaseFunction DG_Tweening_EaseFunction(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    // The fallback ease returns 0f for every input. For example, (0.5f, 1f, 0f, 0f) gives
		    // 0f, so a null func produces a flat curve instead of an exception.
		    DG.Tweening.EaseFunction dummy = (param0, param1, param2, param3) => { return 0f;};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_EaseFunction_Event target = new DG_Tweening_EaseFunction_Event(func);
		    DG.Tweening.EaseFunction result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_EaseFunction_Event target1 = new DG_Tweening_EaseFunction_Event(func, self);
		DG.Tweening.EaseFunction result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Compares against the non-generic EaseFunction type only; pos is passed through with no
    /// adjustment.
    /// </summary>
    bool Check_DG_Tweening_EaseFunction(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.EaseFunction),L,pos);
    }

    void Push_DG_Tweening_EaseFunction(IntPtr L, DG.Tweening.EaseFunction o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a TweenCallback&lt;int&gt;. It has the same shape as the float variant above and
    /// differs only in the argument type and the _Event class it builds.
    /// </summary>
    public DG.Tweening.TweenCallback<System.Int32> DG_Tweening_TweenCallback_int(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.TweenCallback<System.Int32> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_TweenCallback_int_Event target = new DG_Tweening_TweenCallback_int_Event(func);
		    DG.Tweening.TweenCallback<System.Int32> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_TweenCallback_int_Event target1 = new DG_Tweening_TweenCallback_int_Event(func, self);
		DG.Tweening.TweenCallback<System.Int32> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the int instantiation alone; the float instantiation has its own helper above.
    /// </summary>
    bool Check_DG_Tweening_TweenCallback_int(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback<System.Int32>),L,pos);
    }

    /// <summary>
    /// Pushes the TweenCallback&lt;int&gt; with no conversion back to a LuaFunction here.
    /// </summary>
    void Push_DG_Tweening_TweenCallback_int(IntPtr L, DG.Tweening.TweenCallback<System.Int32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates an Application.LowMemoryCallback. It takes no arguments, so the null fallback is an
    /// empty parameterless lambda.
    /// </summary>
    public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    UnityEngine.Application.LowMemoryCallback dummy = () => {};
            return dummy;
	    }
	
	    if (!flag) {
            UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func);
		    UnityEngine.Application.LowMemoryCallback result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        UnityEngine_Application_LowMemoryCallback_Event target1 = new UnityEngine_Application_LowMemoryCallback_Event(func, self);
		UnityEngine.Application.LowMemoryCallback result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Returns CheckDelegateType's verdict for LowMemoryCallback unchanged.
    /// </summary>
    bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback),L,pos);
    }

    /// <summary>
    /// Static type LowMemoryCallback fixes which ToLua.Push overload runs.
    /// </summary>
    void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates an Application.AdvertisingIdentifierCallback, a three-parameter delegate. All three
    /// arguments are ignored by the null fallback.
    /// </summary>
    public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    UnityEngine.Application.AdvertisingIdentifierCallback dummy = (param0, param1, param2) => {};
            return dummy;
	    }
	
	    if (!flag) {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
		    UnityEngine.Application.AdvertisingIdentifierCallback result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        UnityEngine_Application_AdvertisingIdentifierCallback_Event target1 = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self);
		UnityEngine.Application.AdvertisingIdentifierCallback result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// typeof names the nested delegate type inside Application, so the check is specific to that
    /// delegate.
    /// </summary>
    bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback),L,pos);
    }

    /// <summary>
    /// Forwards the callback unchanged; nothing is returned to the caller.
    /// </summary>
    void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, UnityEngine.Application.AdvertisingIdentifierCallback o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates an Application.LogCallback, which has three parameters. With a null func, every
    /// invocation is silently dropped instead of being forwarded anywhere.
    /// </summary>
    public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    UnityEngine.Application.LogCallback dummy = (param0, param1, param2) => {};
            return dummy;
	    }
	
	    if (!flag) {
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func);
		    UnityEngine.Application.LogCallback result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        UnityEngine_Application_LogCallback_Event target1 = new UnityEngine_Application_LogCallback_Event(func, self);
		UnityEngine.Application.LogCallback result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Same single-call check as the other helpers, here for LogCallback.
    /// </summary>
    bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback),L,pos);
    }

    /// <summary>
    /// Pushes the LogCallback as given, null included.
    /// </summary>
    void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates an AudioClip.PCMReaderCallback, whose one argument is an array. The null fallback
    /// leaves that array's contents exactly as the caller passed them in.
    /// </summary>
    public UnityEngine.AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    UnityEngine.AudioClip.PCMReaderCallback dummy = (param0) => {};
		    return dummy;
	    }

        if (!flag)
        {
            UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func);
            UnityEngine.AudioClip.PCMReaderCallback result = target.Call;
            target.method = result.Method;
            return result;
        }

        UnityEngine_AudioClip_PCMReaderCallback_Event target1 = new UnityEngine_AudioClip_PCMReaderCallback_Event(func, self);
        UnityEngine.AudioClip.PCMReaderCallback result1 = target1.CallWithSelf;
        target1.method = result1.Method;
        return result1;
    }

    /// <summary>
    /// Checks against PCMReaderCallback; the result of CheckDelegateType is the whole answer.
    /// </summary>
    bool Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMReaderCallback),L,pos);
    }

    /// <summary>
    /// Overload choice for ToLua.Push follows the PCMReaderCallback parameter type.
    /// </summary>
    void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, UnityEngine.AudioClip.PCMReaderCallback o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates an AudioClip.PCMSetPositionCallback with one argument. When func is null, the
    /// position value passed at invocation is discarded.
    /// </summary>
    public UnityEngine.AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    UnityEngine.AudioClip.PCMSetPositionCallback dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
		    UnityEngine.AudioClip.PCMSetPositionCallback result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        UnityEngine_AudioClip_PCMSetPositionCallback_Event target1 = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func, self);
		UnityEngine.AudioClip.PCMSetPositionCallback result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against PCMSetPositionCallback, which is a different type from the PCMReaderCallback
    /// checked above.
    /// </summary>
    bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMSetPositionCallback),L,pos);
    }

    /// <summary>
    /// Pushes o unchanged.
    /// </summary>
    void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, UnityEngine.AudioClip.PCMSetPositionCallback o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a RectTransform.ReapplyDrivenProperties, which takes one argument. It uses the same
    /// null, unbound and self-bound routing as every other creator.
    /// </summary>
    public UnityEngine.RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    UnityEngine.RectTransform.ReapplyDrivenProperties dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
		    UnityEngine.RectTransform.ReapplyDrivenProperties result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        UnityEngine_RectTransform_ReapplyDrivenProperties_Event target1 = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func, self);
		UnityEngine.RectTransform.ReapplyDrivenProperties result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Returns CheckDelegateType's result for this nested delegate type.
    /// </summary>
    bool Check_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties),L,pos);
    }

    /// <summary>
    /// Static type ReapplyDrivenProperties picks the push overload.
    /// </summary>
    void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, UnityEngine.RectTransform.ReapplyDrivenProperties o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a UnityAction&lt;float&gt;, the first of four UnityAction&lt;T&gt; creators here
    /// (float, int, string, Vector2). Each uses its own _Event class.
    /// </summary>
    public UnityEngine.Events.UnityAction<System.Single> UnityEngine_Events_UnityAction_float(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    UnityEngine.Events.UnityAction<System.Single> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            UnityEngine_Events_UnityAction_float_Event target = new UnityEngine_Events_UnityAction_float_Event(func);
		    UnityEngine.Events.UnityAction<System.Single> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        UnityEngine_Events_UnityAction_float_Event target1 = new UnityEngine_Events_UnityAction_float_Event(func, self);
		UnityEngine.Events.UnityAction<System.Single> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Closed generic UnityAction&lt;float&gt;; the int, string and Vector2 variants have separate
    /// checks.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_float(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.Single>),L,pos);
    }

    /// <summary>
    /// Forwards the UnityAction&lt;float&gt; unchanged.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction_float(IntPtr L, UnityEngine.Events.UnityAction<System.Single> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a UnityAction&lt;int&gt;. With a null func, the int argument is discarded at every
    /// call.
    /// </summary>
    public UnityEngine.Events.UnityAction<System.Int32> UnityEngine_Events_UnityAction_int(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    UnityEngine.Events.UnityAction<System.Int32> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            UnityEngine_Events_UnityAction_int_Event target = new UnityEngine_Events_UnityAction_int_Event(func);
		    UnityEngine.Events.UnityAction<System.Int32> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        UnityEngine_Events_UnityAction_int_Event target1 = new UnityEngine_Events_UnityAction_int_Event(func, self);
		UnityEngine.Events.UnityAction<System.Int32> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Asks only about UnityAction&lt;int&gt;.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_int(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.Int32>),L,pos);
    }

    /// <summary>
    /// Pushes the UnityAction&lt;int&gt; as given.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction_int(IntPtr L, UnityEngine.Events.UnityAction<System.Int32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a UnityAction&lt;string&gt;. The null fallback ignores its string argument, whether
    /// that argument is null or not.
    /// </summary>
    public UnityEngine.Events.UnityAction<System.String> UnityEngine_Events_UnityAction_string(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    UnityEngine.Events.UnityAction<System.String> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            UnityEngine_Events_UnityAction_string_Event target = new UnityEngine_Events_UnityAction_string_Event(func);
		    UnityEngine.Events.UnityAction<System.String> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        UnityEngine_Events_UnityAction_string_Event target1 = new UnityEngine_Events_UnityAction_string_Event(func, self);
		UnityEngine.Events.UnityAction<System.String> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against UnityAction&lt;string&gt;, with L and pos passed through untouched.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_string(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.String>),L,pos);
    }

    /// <summary>
    /// Overload selection follows UnityAction&lt;string&gt;.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction_string(IntPtr L, UnityEngine.Events.UnityAction<System.String> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a UnityAction&lt;Vector2&gt;. Vector2 is a struct, so each invocation passes a copy
    /// that the null fallback ignores.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.Vector2> UnityEngine_Events_UnityAction_UnityEngine_Vector2(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    UnityEngine.Events.UnityAction<UnityEngine.Vector2> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event target = new UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(func);
		    UnityEngine.Events.UnityAction<UnityEngine.Vector2> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event target1 = new UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(func, self);
		UnityEngine.Events.UnityAction<UnityEngine.Vector2> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the Vector2 instantiation of UnityAction only.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_UnityEngine_Vector2(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>),L,pos);
    }

    /// <summary>
    /// Pushes o with no conversion.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction_UnityEngine_Vector2(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.Vector2> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates an Action&lt;GameObject, int&gt;, which takes two arguments. The first is a
    /// reference that may be null at invocation time; the fallback ignores both arguments.
    /// </summary>
    public System.Action<UnityEngine.GameObject, System.Int32> System_Action_UnityEngine_GameObject_int(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    System.Action<UnityEngine.GameObject, System.Int32> dummy = (param0, param1) => {};
            return dummy;
	    }
	
	    if (!flag) {
            System_Action_UnityEngine_GameObject_int_Event target = new System_Action_UnityEngine_GameObject_int_Event(func);
		    System.Action<UnityEngine.GameObject, System.Int32> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        System_Action_UnityEngine_GameObject_int_Event target1 = new System_Action_UnityEngine_GameObject_int_Event(func, self);
		System.Action<UnityEngine.GameObject, System.Int32> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// typeof(Action&lt;GameObject, int&gt;) differs from typeof(Action&lt;int&gt;), which is
    /// checked further down.
    /// </summary>
    bool Check_System_Action_UnityEngine_GameObject_int(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.GameObject, System.Int32>),L,pos);
    }

    /// <summary>
    /// Forwards the two-argument Action unchanged.
    /// </summary>
    void Push_System_Action_UnityEngine_GameObject_int(IntPtr L, System.Action<UnityEngine.GameObject, System.Int32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a Canvas.WillRenderCanvases, which takes no parameters. A null func yields an empty
    /// lambda.
    /// </summary>
    public UnityEngine.Canvas.WillRenderCanvases UnityEngine_Canvas_WillRenderCanvases(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    UnityEngine.Canvas.WillRenderCanvases dummy = () => {};
            return dummy;
	    }
	
	    if (!flag) {
            UnityEngine_Canvas_WillRenderCanvases_Event target = new UnityEngine_Canvas_WillRenderCanvases_Event(func);
		    UnityEngine.Canvas.WillRenderCanvases result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        UnityEngine_Canvas_WillRenderCanvases_Event target1 = new UnityEngine_Canvas_WillRenderCanvases_Event(func, self);
		UnityEngine.Canvas.WillRenderCanvases result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Returns the checker's answer for WillRenderCanvases.
    /// </summary>
    bool Check_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Canvas.WillRenderCanvases),L,pos);
    }

    /// <summary>
    /// Pushes the WillRenderCanvases delegate as given.
    /// </summary>
    void Push_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, UnityEngine.Canvas.WillRenderCanvases o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a UIEventListener.VoidDelegate, which takes one argument, using the usual three
    /// branches.
    /// </summary>
    public UIEventListener.VoidDelegate UIEventListener_VoidDelegate(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    UIEventListener.VoidDelegate dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            UIEventListener_VoidDelegate_Event target = new UIEventListener_VoidDelegate_Event(func);
		    UIEventListener.VoidDelegate result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        UIEventListener_VoidDelegate_Event target1 = new UIEventListener_VoidDelegate_Event(func, self);
		UIEventListener.VoidDelegate result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against the nested VoidDelegate type of UIEventListener.
    /// </summary>
    bool Check_UIEventListener_VoidDelegate(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UIEventListener.VoidDelegate),L,pos);
    }

    /// <summary>
    /// Static type VoidDelegate fixes the ToLua.Push overload.
    /// </summary>
    void Push_UIEventListener_VoidDelegate(IntPtr L, UIEventListener.VoidDelegate o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a GridScroller.OnChange, a two-argument delegate. Both arguments are ignored when
    /// func is null.
    /// </summary>
    public GridScroller.OnChange GridScroller_OnChange(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    GridScroller.OnChange dummy = (param0, param1) => {};
            return dummy;
	    }
	
	    if (!flag) {
            GridScroller_OnChange_Event target = new GridScroller_OnChange_Event(func);
		    GridScroller.OnChange result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        GridScroller_OnChange_Event target1 = new GridScroller_OnChange_Event(func, self);
		GridScroller.OnChange result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Returns CheckDelegateType's result for GridScroller.OnChange.
    /// </summary>
    bool Check_GridScroller_OnChange(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(GridScroller.OnChange),L,pos);
    }

    /// <summary>
    /// Forwards the OnChange delegate unchanged.
    /// </summary>
    void Push_GridScroller_OnChange(IntPtr L, GridScroller.OnChange o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates an InputField.OnValidateInput, the only delegate here that returns a char, so its
    /// fallback has to produce a char value.
    /// </summary>
    public UnityEngine.UI.InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    // The fallback returns (char)0, the '\0' character, whatever it is passed. It does not
		    // echo the added character param2: with a null func, adding 'a' makes the delegate
		    // return '\0', not 'a'.
		    UnityEngine.UI.InputField.OnValidateInput dummy = (param0, param1, param2) => {return (char)0;};
            return dummy;
	    }
	
	    if (!flag) {
            UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func);
		    UnityEngine.UI.InputField.OnValidateInput result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        UnityEngine_UI_InputField_OnValidateInput_Event target1 = new UnityEngine_UI_InputField_OnValidateInput_Event(func, self);
		UnityEngine.UI.InputField.OnValidateInput result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against OnValidateInput, nested in InputField.
    /// </summary>
    bool Check_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.UI.InputField.OnValidateInput),L,pos);
    }

    /// <summary>
    /// Pushes the validator as given.
    /// </summary>
    void Push_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, UnityEngine.UI.InputField.OnValidateInput o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates the non-generic TweenCallback, which is parameterless and a separate type from the
    /// TweenCallback&lt;float&gt; and TweenCallback&lt;int&gt; built above.
    /// </summary>
    public DG.Tweening.TweenCallback DG_Tweening_TweenCallback(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.TweenCallback dummy = () => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func);
		    DG.Tweening.TweenCallback result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_TweenCallback_Event target1 = new DG_Tweening_TweenCallback_Event(func, self);
		DG.Tweening.TweenCallback result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// typeof here is the non-generic TweenCallback, unrelated to the generic instantiations.
    /// </summary>
    bool Check_DG_Tweening_TweenCallback(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback),L,pos);
    }

    /// <summary>
    /// Overload choice follows the non-generic TweenCallback type.
    /// </summary>
    void Push_DG_Tweening_TweenCallback(IntPtr L, DG.Tweening.TweenCallback o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a plain System.Action. A null func gives an empty parameterless lambda.
    /// </summary>
    public System.Action System_Action(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    System.Action dummy = () => {};
            return dummy;
	    }
	
	    if (!flag) {
            System_Action_Event target = new System_Action_Event(func);
		    System.Action result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        System_Action_Event target1 = new System_Action_Event(func, self);
		System.Action result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against System.Action itself, not any Action&lt;T&gt;.
    /// </summary>
    bool Check_System_Action(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(System.Action),L,pos);
    }

    /// <summary>
    /// Pushes the Action unchanged.
    /// </summary>
    void Push_System_Action(IntPtr L, System.Action o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a non-generic UnityAction. It is a distinct delegate type from System.Action even
    /// though both take no arguments.
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    UnityEngine.Events.UnityAction dummy = () => {};
            return dummy;
	    }
	
	    if (!flag) {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func);
		    UnityEngine.Events.UnityAction result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        UnityEngine_Events_UnityAction_Event target1 = new UnityEngine_Events_UnityAction_Event(func, self);
		UnityEngine.Events.UnityAction result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Because the two types differ, a check for UnityAction is separate from the System.Action
    /// check above.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction),L,pos);
    }

    /// <summary>
    /// Forwards the UnityAction as given.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityEngine.Events.UnityAction o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a Predicate&lt;int&gt;, whose delegate returns a bool. The null case needs an
    /// explicit answer.
    /// </summary>
    public System.Predicate<System.Int32> System_Predicate_int(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    // The fallback answers false for every int. Through it, List<int>.Find returns 0,
		    // Exists returns false and RemoveAll removes nothing.
		    System.Predicate<System.Int32> dummy = (param0) => { return false; };
            return dummy;
	    }
	
	    if (!flag) {
            System_Predicate_int_Event target = new System_Predicate_int_Event(func);
		    System.Predicate<System.Int32> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        System_Predicate_int_Event target1 = new System_Predicate_int_Event(func, self);
		System.Predicate<System.Int32> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the Predicate&lt;int&gt; instantiation only.
    /// </summary>
    bool Check_System_Predicate_int(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(System.Predicate<System.Int32>),L,pos);
    }

    /// <summary>
    /// Pushes the predicate unchanged.
    /// </summary>
    void Push_System_Predicate_int(IntPtr L, System.Predicate<System.Int32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates an Action&lt;int&gt;. With a null func, the int argument is dropped at every call.
    /// </summary>
    public System.Action<System.Int32> System_Action_int(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    System.Action<System.Int32> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            System_Action_int_Event target = new System_Action_int_Event(func);
		    System.Action<System.Int32> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        System_Action_int_Event target1 = new System_Action_int_Event(func, self);
		System.Action<System.Int32> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// typeof(Action&lt;int&gt;) is its own Type, separate from Action&lt;GameObject, int&gt;.
    /// </summary>
    bool Check_System_Action_int(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(System.Action<System.Int32>),L,pos);
    }

    /// <summary>
    /// Forwards the Action&lt;int&gt; as given.
    /// </summary>
    void Push_System_Action_int(IntPtr L, System.Action<System.Int32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a Comparison&lt;int&gt;, whose delegate returns an int ordering value for two ints.
    /// </summary>
    public System.Comparison<System.Int32> System_Comparison_int(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    // The fallback returns 0 for every pair, so every element looks equal to every other.
		    // Sorting {3, 1, 2} with it finds nothing smaller, and because List.Sort is not stable
		    // the result is not guaranteed to stay 3, 1, 2.
		    System.Comparison<System.Int32> dummy = (param0, param1) => { return 0; };
            return dummy;
	    }
	
	    if (!flag) {
            System_Comparison_int_Event target = new System_Comparison_int_Event(func);
		    System.Comparison<System.Int32> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        System_Comparison_int_Event target1 = new System_Comparison_int_Event(func, self);
		System.Comparison<System.Int32> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against Comparison&lt;int&gt;.
    /// </summary>
    bool Check_System_Comparison_int(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(System.Comparison<System.Int32>),L,pos);
    }

    /// <summary>
    /// Pushes the comparison as given.
    /// </summary>
    void Push_System_Comparison_int(IntPtr L, System.Comparison<System.Int32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a Func&lt;int, int&gt;. The int result means the null fallback must supply a value.
    /// </summary>
    public System.Func<System.Int32, System.Int32> System_Func_int_int(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    // The fallback maps every input to 0; for example 7 gives 0 and -5 gives 0.
		    System.Func<System.Int32, System.Int32> dummy = (param0) => { return 0; };
            return dummy;
	    }
	
	    if (!flag) {
            System_Func_int_int_Event target = new System_Func_int_int_Event(func);
		    System.Func<System.Int32, System.Int32> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        System_Func_int_int_Event target1 = new System_Func_int_int_Event(func, self);
		System.Func<System.Int32, System.Int32> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the Func&lt;int, int&gt; instantiation only.
    /// </summary>
    bool Check_System_Func_int_int(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(System.Func<System.Int32, System.Int32>),L,pos);
    }

    /// <summary>
    /// Forwards the Func unchanged.
    /// </summary>
    void Push_System_Func_int_int(IntPtr L, System.Func<System.Int32, System.Int32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOGetter&lt;float&gt;. From here to the end, getter and setter creators come in
    /// pairs, one pair per value type, each with its own _Event class.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Single> DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    // default(float) is 0f, so a null func yields a getter that reports 0f on every call.
		    DG.Tweening.Core.DOGetter<System.Single> dummy = () => { return default(System.Single); };
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func);
		    DG.Tweening.Core.DOGetter<System.Single> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOGetter_float_Event target1 = new DG_Tweening_Core_DOGetter_float_Event(func, self);
		DG.Tweening.Core.DOGetter<System.Single> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the float getter; the double, int and other getters each have their own typeof.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_float(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Single>),L,pos);
    }

    /// <summary>
    /// Pushes the float getter unchanged.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_float(IntPtr L, DG.Tweening.Core.DOGetter<System.Single> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOSetter&lt;float&gt;, the counterpart of the getter above. With a null func, each
    /// value handed to the setter is discarded.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Single> DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOSetter<System.Single> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func);
		    DG.Tweening.Core.DOSetter<System.Single> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOSetter_float_Event target1 = new DG_Tweening_Core_DOSetter_float_Event(func, self);
		DG.Tweening.Core.DOSetter<System.Single> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against DOSetter&lt;float&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_float(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Single>),L,pos);
    }

    /// <summary>
    /// Static type DOSetter&lt;float&gt; picks the push overload.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_float(IntPtr L, DG.Tweening.Core.DOSetter<System.Single> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOGetter&lt;double&gt;. With a null func, default(double) makes it return 0.0.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Double> DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOGetter<System.Double> dummy = () => { return default(System.Double); };
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func);
		    DG.Tweening.Core.DOGetter<System.Double> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOGetter_double_Event target1 = new DG_Tweening_Core_DOGetter_double_Event(func, self);
		DG.Tweening.Core.DOGetter<System.Double> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the double getter only.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_double(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Double>),L,pos);
    }

    /// <summary>
    /// Forwards the double getter as given.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_double(IntPtr L, DG.Tweening.Core.DOGetter<System.Double> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOSetter&lt;double&gt;. The null fallback ignores the double it receives.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Double> DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOSetter<System.Double> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func);
		    DG.Tweening.Core.DOSetter<System.Double> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOSetter_double_Event target1 = new DG_Tweening_Core_DOSetter_double_Event(func, self);
		DG.Tweening.Core.DOSetter<System.Double> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against DOSetter&lt;double&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_double(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Double>),L,pos);
    }

    /// <summary>
    /// Pushes o unchanged.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_double(IntPtr L, DG.Tweening.Core.DOSetter<System.Double> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOGetter&lt;int&gt;. Its fallback writes the literal 0 rather than default(int),
    /// which is the same value.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Int32> DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOGetter<System.Int32> dummy = () => { return 0; };
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func);
		    DG.Tweening.Core.DOGetter<System.Int32> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOGetter_int_Event target1 = new DG_Tweening_Core_DOGetter_int_Event(func, self);
		DG.Tweening.Core.DOGetter<System.Int32> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the int getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_int(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Int32>),L,pos);
    }

    /// <summary>
    /// Forwards the int getter as given.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_int(IntPtr L, DG.Tweening.Core.DOGetter<System.Int32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOSetter&lt;int&gt;; the null fallback drops each int it is handed.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Int32> DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOSetter<System.Int32> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func);
		    DG.Tweening.Core.DOSetter<System.Int32> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOSetter_int_Event target1 = new DG_Tweening_Core_DOSetter_int_Event(func, self);
		DG.Tweening.Core.DOSetter<System.Int32> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against DOSetter&lt;int&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_int(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Int32>),L,pos);
    }

    /// <summary>
    /// Pushes the int setter unchanged.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_int(IntPtr L, DG.Tweening.Core.DOSetter<System.Int32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOGetter&lt;uint&gt;. With a null func, default(uint) makes it return 0u.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.UInt32> DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOGetter<System.UInt32> dummy = () => { return default(System.UInt32); };
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func);
		    DG.Tweening.Core.DOGetter<System.UInt32> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOGetter_uint_Event target1 = new DG_Tweening_Core_DOGetter_uint_Event(func, self);
		DG.Tweening.Core.DOGetter<System.UInt32> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the uint getter, a separate type from the int getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_uint(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.UInt32>),L,pos);
    }

    /// <summary>
    /// Forwards the uint getter as given.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_uint(IntPtr L, DG.Tweening.Core.DOGetter<System.UInt32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOSetter&lt;uint&gt;; the null fallback ignores its argument.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.UInt32> DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOSetter<System.UInt32> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func);
		    DG.Tweening.Core.DOSetter<System.UInt32> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOSetter_uint_Event target1 = new DG_Tweening_Core_DOSetter_uint_Event(func, self);
		DG.Tweening.Core.DOSetter<System.UInt32> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against DOSetter&lt;uint&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_uint(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.UInt32>),L,pos);
    }

    /// <summary>
    /// Pushes o unchanged.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_uint(IntPtr L, DG.Tweening.Core.DOSetter<System.UInt32> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOGetter&lt;long&gt;. With a null func, default(long) makes it return 0L.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Int64> DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOGetter<System.Int64> dummy = () => { return default(System.Int64); };
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func);
		    DG.Tweening.Core.DOGetter<System.Int64> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOGetter_long_Event target1 = new DG_Tweening_Core_DOGetter_long_Event(func, self);
		DG.Tweening.Core.DOGetter<System.Int64> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the long getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_long(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Int64>),L,pos);
    }

    /// <summary>
    /// Forwards the long getter as given.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_long(IntPtr L, DG.Tweening.Core.DOGetter<System.Int64> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOSetter&lt;long&gt;; the null fallback discards each long value.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Int64> DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOSetter<System.Int64> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func);
		    DG.Tweening.Core.DOSetter<System.Int64> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOSetter_long_Event target1 = new DG_Tweening_Core_DOSetter_long_Event(func, self);
		DG.Tweening.Core.DOSetter<System.Int64> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against DOSetter&lt;long&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_long(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Int64>),L,pos);
    }

    /// <summary>
    /// Pushes the long setter unchanged.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_long(IntPtr L, DG.Tweening.Core.DOSetter<System.Int64> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOGetter&lt;ulong&gt;. With a null func, default(ulong) makes it return 0UL.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.UInt64> DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOGetter<System.UInt64> dummy = () => { return default(System.UInt64); };
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func);
		    DG.Tweening.Core.DOGetter<System.UInt64> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOGetter_ulong_Event target1 = new DG_Tweening_Core_DOGetter_ulong_Event(func, self);
		DG.Tweening.Core.DOGetter<System.UInt64> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the ulong getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_ulong(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.UInt64>),L,pos);
    }

    /// <summary>
    /// Forwards the ulong getter as given.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_ulong(IntPtr L, DG.Tweening.Core.DOGetter<System.UInt64> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOSetter&lt;ulong&gt;; the null fallback ignores its argument.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.UInt64> DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOSetter<System.UInt64> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func);
		    DG.Tweening.Core.DOSetter<System.UInt64> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOSetter_ulong_Event target1 = new DG_Tweening_Core_DOSetter_ulong_Event(func, self);
		DG.Tweening.Core.DOSetter<System.UInt64> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against DOSetter&lt;ulong&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_ulong(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.UInt64>),L,pos);
    }

    /// <summary>
    /// Pushes o unchanged.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_ulong(IntPtr L, DG.Tweening.Core.DOSetter<System.UInt64> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOGetter&lt;string&gt;. Because string is a reference type, default(string) is
    /// null, so the null fallback returns null rather than an empty string.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.String> DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOGetter<System.String> dummy = () => { return default(System.String); };
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func);
		    DG.Tweening.Core.DOGetter<System.String> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOGetter_string_Event target1 = new DG_Tweening_Core_DOGetter_string_Event(func, self);
		DG.Tweening.Core.DOGetter<System.String> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the string getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_string(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.String>),L,pos);
    }

    /// <summary>
    /// Forwards the string getter as given.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_string(IntPtr L, DG.Tweening.Core.DOGetter<System.String> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOSetter&lt;string&gt;. The fallback ignores its argument, which may itself be
    /// null.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.String> DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOSetter<System.String> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func);
		    DG.Tweening.Core.DOSetter<System.String> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOSetter_string_Event target1 = new DG_Tweening_Core_DOSetter_string_Event(func, self);
		DG.Tweening.Core.DOSetter<System.String> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against DOSetter&lt;string&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_string(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.String>),L,pos);
    }

    /// <summary>
    /// Pushes the string setter unchanged.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_string(IntPtr L, DG.Tweening.Core.DOSetter<System.String> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOGetter&lt;Vector2&gt;. default(Vector2) is the struct with both components 0, so
    /// the fallback returns (0, 0).
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector2> DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOGetter<UnityEngine.Vector2> dummy = () => { return default(UnityEngine.Vector2); };
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);
		    DG.Tweening.Core.DOGetter<UnityEngine.Vector2> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target1 = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func, self);
		DG.Tweening.Core.DOGetter<UnityEngine.Vector2> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the Vector2 getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>),L,pos);
    }

    /// <summary>
    /// Forwards the Vector2 getter as given.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector2> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOSetter&lt;Vector2&gt;; the null fallback discards the copied Vector2.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector2> DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOSetter<UnityEngine.Vector2> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);
		    DG.Tweening.Core.DOSetter<UnityEngine.Vector2> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target1 = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func, self);
		DG.Tweening.Core.DOSetter<UnityEngine.Vector2> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against DOSetter&lt;Vector2&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>),L,pos);
    }

    /// <summary>
    /// Pushes o unchanged.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector2> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOGetter&lt;Vector3&gt;. The fallback returns default(Vector3), which is (0, 0,
    /// 0).
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOGetter<UnityEngine.Vector3> dummy = () => { return default(UnityEngine.Vector3); };
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
		    DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target1 = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func, self);
		DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the Vector3 getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>),L,pos);
    }

    /// <summary>
    /// Forwards the Vector3 getter as given.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector3> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOSetter&lt;Vector3&gt;; the null fallback ignores its argument.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOSetter<UnityEngine.Vector3> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
		    DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target1 = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self);
		DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against DOSetter&lt;Vector3&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>),L,pos);
    }

    /// <summary>
    /// Pushes the Vector3 setter unchanged.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOGetter&lt;Vector4&gt;. The fallback returns default(Vector4), which is (0, 0, 0,
    /// 0).
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector4> DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOGetter<UnityEngine.Vector4> dummy = () => { return default(UnityEngine.Vector4); };
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);
		    DG.Tweening.Core.DOGetter<UnityEngine.Vector4> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target1 = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func, self);
		DG.Tweening.Core.DOGetter<UnityEngine.Vector4> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the Vector4 getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>),L,pos);
    }

    /// <summary>
    /// Forwards the Vector4 getter as given.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector4> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOSetter&lt;Vector4&gt;; the null fallback discards each value.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector4> DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOSetter<UnityEngine.Vector4> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);
		    DG.Tweening.Core.DOSetter<UnityEngine.Vector4> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target1 = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func, self);
		DG.Tweening.Core.DOSetter<UnityEngine.Vector4> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against DOSetter&lt;Vector4&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>),L,pos);
    }

    /// <summary>
    /// Pushes o unchanged.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector4> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOGetter&lt;Quaternion&gt;. default(Quaternion) has all four components 0, so the
    /// fallback returns (0, 0, 0, 0), not the identity rotation (0, 0, 0, 1).
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> dummy = () => { return default(UnityEngine.Quaternion); };
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);
		    DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target1 = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func, self);
		DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the Quaternion getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>),L,pos);
    }

    /// <summary>
    /// Forwards the Quaternion getter as given.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOSetter&lt;Quaternion&gt;; the null fallback ignores the rotation it receives.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);
		    DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target1 = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func, self);
		DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against DOSetter&lt;Quaternion&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>),L,pos);
    }

    /// <summary>
    /// Pushes the Quaternion setter unchanged.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOGetter&lt;Color&gt;. default(Color) has r, g, b and a all 0, so the fallback
    /// returns fully transparent black.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Color> DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOGetter<UnityEngine.Color> dummy = () => { return default(UnityEngine.Color); };
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);
		    DG.Tweening.Core.DOGetter<UnityEngine.Color> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target1 = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func, self);
		DG.Tweening.Core.DOGetter<UnityEngine.Color> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the Color getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>),L,pos);
    }

    /// <summary>
    /// Forwards the Color getter as given.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Color> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOSetter&lt;Color&gt;; the null fallback discards each color.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Color> DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOSetter<UnityEngine.Color> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);
		    DG.Tweening.Core.DOSetter<UnityEngine.Color> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target1 = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func, self);
		DG.Tweening.Core.DOSetter<UnityEngine.Color> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against DOSetter&lt;Color&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>),L,pos);
    }

    /// <summary>
    /// Pushes o unchanged.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Color> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOGetter&lt;Rect&gt;. default(Rect) has x, y, width and height all 0, so the
    /// fallback returns an empty rectangle at the origin.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOGetter<UnityEngine.Rect> dummy = () => { return default(UnityEngine.Rect); };
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
		    DG.Tweening.Core.DOGetter<UnityEngine.Rect> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target1 = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self);
		DG.Tweening.Core.DOGetter<UnityEngine.Rect> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the Rect getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>),L,pos);
    }

    /// <summary>
    /// Forwards the Rect getter as given.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Rect> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOSetter&lt;Rect&gt;; the null fallback ignores its argument.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOSetter<UnityEngine.Rect> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
		    DG.Tweening.Core.DOSetter<UnityEngine.Rect> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target1 = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self);
		DG.Tweening.Core.DOSetter<UnityEngine.Rect> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against DOSetter&lt;Rect&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>),L,pos);
    }

    /// <summary>
    /// Pushes the Rect setter unchanged.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Rect> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOGetter&lt;RectOffset&gt;. RectOffset is a class, so default(RectOffset) is null
    /// and the fallback getter returns null, unlike the struct getters above.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> dummy = () => { return default(UnityEngine.RectOffset); };
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
		    DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target1 = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self);
		DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks the RectOffset getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>),L,pos);
    }

    /// <summary>
    /// Forwards the RectOffset getter as given.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> o) {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Creates a DOSetter&lt;RectOffset&gt;, the last creator in this class. Its argument is a
    /// reference and may be null; the null fallback ignores it either way.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, Boolean flag) {
	    if (func == null) {
		    DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> dummy = (param0) => {};
            return dummy;
	    }
	
	    if (!flag) {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
		    DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> result = target.Call;
            target.method = result.Method;
		    return result;
	    }

        DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target1 = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self);
		DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> result1 = target1.CallWithSelf;
        target1.method = result1.Method;
		return result1;
    }

    /// <summary>
    /// Checks against DOSetter&lt;RectOffset&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>),L,pos);
    }

    /// <summary>
    /// Pushes o unchanged; the parameter's static type decides which ToLua.Push overload runs.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o) {
        ToLua.Push(L, o);
    }
}
