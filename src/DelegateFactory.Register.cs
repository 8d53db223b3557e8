using System;
using UnityEngine;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Takes no input and returns nothing; all of its effect lands on static state. That state is
    /// dict plus the static members reached through DelegateTraits&lt;T&gt;, TypeTraits&lt;T&gt;
    /// and StackTraits&lt;T&gt; for each registered T. Static members of a generic type exist
    /// separately for every closed type, so each Init call or Push assignment below is made on a
    /// type that belongs to one delegate type alone.
    /// </summary>
    public static void Register()
    {
        // dict is emptied first so that a second call to Register rebuilds it from nothing.
        // Without this, re-adding the same 68 Type keys would run into the entries already there.
        dict.Clear();
        // Shows the naming rule used on every line. The type DG.Tweening.TweenCallback maps to the
        // member DG_Tweening_TweenCallback here, to Check_DG_Tweening_TweenCallback in the
        // TypeTraits pass and to Push_DG_Tweening_TweenCallback in the StackTraits pass. dict is
        // keyed by the Type object itself, so a lookup must use the exact delegate type, not a
        // base or similar one.
        dict.Add(typeof(DG.Tweening.TweenCallback), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_TweenCallback));
        // typeof(Action) is the non-generic System.Action. It is a different key from Action<int>
        // and Action<GameObject, int> further down, because each generic arity and each list of
        // type arguments yields its own Type.
        dict.Add(typeof(Action), new DelegateFactory.DelegateCreate(DelegateFactory.factory.System_Action));
        // UnityAction has the same parameterless void shape as Action, yet it needs its own entry.
        // C# matches delegate types by type, not by signature, so a lookup for UnityAction never
        // finds the Action entry.
        dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Events_UnityAction));
        // Predicate<int>, Comparison<int> and Func<int, int> return a bool, an int and an int. So
        // unlike the Action entries around them, the delegates built for these keys hand a result
        // back to whoever invokes them.
        dict.Add(typeof(Predicate<int>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.System_Predicate_int));
        // Each `new DelegateCreate(...)` evaluates DelegateFactory.factory as this line runs. The
        // stored delegate keeps whatever target that expression gave at that moment, and each line
        // makes a fresh delegate object even when the method is the same one used in another pass.
        dict.Add(typeof(Action<int>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.System_Action_int));
        dict.Add(typeof(Comparison<int>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.System_Comparison_int));
        // Both type arguments appear in the member name in declaration order, so Func<int, int>
        // maps to System_Func_int_int.
        dict.Add(typeof(Func<int, int>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.System_Func_int_int));
        // The DG.Tweening.Core getter and setter types come in pairs for 14 argument types, getter
        // first. A DOGetter<T> returns a T and a DOSetter<T> takes one, so each pair covers
        // reading and writing one value type.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<float>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<float>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_float));
        // double and float are separate closed types. A getter registered for one is never found
        // by a lookup for the other, even though both are floating point.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<double>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<double>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_double));
        // DOGetter<int> is unrelated to the Predicate<int>, Action<int> and Func<int, int> keys
        // above. Sharing the type argument int does not make closed types of different generic
        // definitions equal.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<int>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<int>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_int));
        // The unsigned and signed forms each need their own pair: typeof(DOGetter<uint>) and
        // typeof(DOGetter<int>) are different keys, and the same holds for ulong next to long.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<uint>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<uint>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<long>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<long>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<ulong>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_ulong));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<ulong>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_ulong));
        // typeof uses the string keyword here, and the member name keeps that lowercase spelling
        // with no System_ prefix: DG_Tweening_Core_DOGetter_string. The Unity struct arguments
        // that follow do carry their namespace.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<string>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_string));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<string>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_string));
        // Vector2 is written unqualified thanks to the using UnityEngine directive, but the member
        // name spells it out in full. So DOGetter<Vector2> maps to
        // DG_Tweening_Core_DOGetter_UnityEngine_Vector2.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<Vector2>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<Vector2>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<Vector3>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<Vector3>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<Vector4>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<Vector4>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<Quaternion>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<Quaternion>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        // Color gets its own pair even though, like Vector4, it holds four floats. The key is the
        // closed generic type, not the layout of its argument.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<Color>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<Color>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<Rect>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<Rect>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        // RectOffset closes the getter/setter run. Rect and RectOffset are distinct UnityEngine
        // types despite the shared prefix, so each has its own pair.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<RectOffset>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<RectOffset>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        // A delegate nested in a class is written Outer.Inner in typeof. Its member name joins
        // namespace, outer class and delegate, so Camera.CameraCallback maps to
        // UnityEngine_Camera_CameraCallback.
        dict.Add(typeof(Camera.CameraCallback), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Camera_CameraCallback));
        // TweenCallback<float> and TweenCallback<int> are separate keys from the plain
        // TweenCallback above, because a different type argument gives a different closed
        // type.
        dict.Add(typeof(DG.Tweening.TweenCallback<float>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_TweenCallback_float));
        // EaseFunction sits between the two generic TweenCallback entries. Each line registers an
        // unrelated key, so its place in the list does not affect lookups. The other three passes
        // repeat the same relative order, so matching lines can be paired by position.
        dict.Add(typeof(DG.Tweening.EaseFunction), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_EaseFunction));
        dict.Add(typeof(DG.Tweening.TweenCallback<int>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_TweenCallback_int));
        // The three Application delegates, LowMemoryCallback, AdvertisingIdentifierCallback and
        // LogCallback, are nested in UnityEngine.Application. That is why each factory member
        // starts with UnityEngine_Application_.
        dict.Add(typeof(Application.LowMemoryCallback), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Application_LowMemoryCallback));
        dict.Add(typeof(Application.AdvertisingIdentifierCallback), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        dict.Add(typeof(Application.LogCallback), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Application_LogCallback));
        // PCMReaderCallback and PCMSetPositionCallback are both nested in AudioClip, but they are
        // two separate delegate types. Each gets its own key and creator.
        dict.Add(typeof(AudioClip.PCMReaderCallback), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_AudioClip_PCMReaderCallback));
        dict.Add(typeof(AudioClip.PCMSetPositionCallback), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_AudioClip_PCMSetPositionCallback));
        // The key is the nested delegate Type RectTransform.ReapplyDrivenProperties, not
        // RectTransform itself.
        dict.Add(typeof(RectTransform.ReapplyDrivenProperties), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
        // The generic UnityAction<T> entries follow for float, int, string and Vector2, and bool
        // appears further down. Each closed form is a separate key from the non-generic
        // UnityAction near the top.
        dict.Add(typeof(UnityEngine.Events.UnityAction<float>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Events_UnityAction_float));
        dict.Add(typeof(UnityEngine.Events.UnityAction<int>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Events_UnityAction_int));
        // String is the same type as the lowercase string used in the three sections below, so all
        // four entries refer to the same UnityAction<string>.
        dict.Add(typeof(UnityEngine.Events.UnityAction<String>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Events_UnityAction_string));
        // Both the delegate's namespace and the argument's namespace appear in the member name, so
        // UnityEngine shows up twice: UnityEngine_Events_UnityAction_UnityEngine_Vector2.
        dict.Add(typeof(UnityEngine.Events.UnityAction<Vector2>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Events_UnityAction_UnityEngine_Vector2));
        // This type has two type arguments, one of them a UnityEngine class. Action<GameObject,
        // int> maps to System_Action_UnityEngine_GameObject_int, with the arguments in declaration
        // order.
        dict.Add(typeof(Action<GameObject, int>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.System_Action_UnityEngine_GameObject_int));
        dict.Add(typeof(Canvas.WillRenderCanvases), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Canvas_WillRenderCanvases));
        // typeof names UIEventListener.VoidDelegate without a namespace, and the factory member
        // likewise starts with the outer type, as UIEventListener_VoidDelegate. GridScroller,
        // Switch, TextMask, MediaPlayerCtrl and the others written the same way below follow that
        // pattern.
        dict.Add(typeof(UIEventListener.VoidDelegate), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UIEventListener_VoidDelegate));
        dict.Add(typeof(GridScroller.OnChange), new DelegateFactory.DelegateCreate(DelegateFactory.factory.GridScroller_OnChange));
        // This type is written with its full namespace UnityEngine.UI, which the using directives
        // do not import. The member name carries that namespace as
        // UnityEngine_UI_InputField_OnValidateInput.
        dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_UI_InputField_OnValidateInput));
        dict.Add(typeof(UnityEngine.Events.UnityAction<bool>), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Events_UnityAction_bool));
        dict.Add(typeof(Switch.OnSwitchDelegate), new DelegateFactory.DelegateCreate(DelegateFactory.factory.Switch_OnSwitchDelegate));
        dict.Add(typeof(TextMask.OnSpeakEndFunc), new DelegateFactory.DelegateCreate(DelegateFactory.factory.TextMask_OnSpeakEndFunc));
        // Five delegates nested in MediaPlayerCtrl each get a key of their own. Even if two of
        // them had identical parameter lists, C# would treat them as different types, so one
        // creator would not be found by another's lookup.
        dict.Add(typeof(MediaPlayerCtrl.VideoResize), new DelegateFactory.DelegateCreate(DelegateFactory.factory.MediaPlayerCtrl_VideoResize));
        dict.Add(typeof(MediaPlayerCtrl.VideoReady), new DelegateFactory.DelegateCreate(DelegateFactory.factory.MediaPlayerCtrl_VideoReady));
        dict.Add(typeof(MediaPlayerCtrl.VideoEnd), new DelegateFactory.DelegateCreate(DelegateFactory.factory.MediaPlayerCtrl_VideoEnd));
        dict.Add(typeof(MediaPlayerCtrl.VideoError), new DelegateFactory.DelegateCreate(DelegateFactory.factory.MediaPlayerCtrl_VideoError));
        dict.Add(typeof(MediaPlayerCtrl.VideoFirstFrameReady), new DelegateFactory.DelegateCreate(DelegateFactory.factory.MediaPlayerCtrl_VideoFirstFrameReady));
        // The member names copy the delegate's spelling and case exactly. So delayCallFunc pairs
        // with LuaBridge_delayCallFunc here, Check_LuaBridge_delayCallFunc in the TypeTraits pass
        // and Push_LuaBridge_delayCallFunc in the StackTraits pass.
        dict.Add(typeof(LuaBridge.delayCallFunc), new DelegateFactory.DelegateCreate(DelegateFactory.factory.LuaBridge_delayCallFunc));
        // The same rule applies to onChangleValue: the name is taken as declared in UILuaBridge,
        // and all three factory members repeat it verbatim.
        dict.Add(typeof(UILuaBridge.onChangleValue), new DelegateFactory.DelegateCreate(DelegateFactory.factory.UILuaBridge_onChangleValue));
        dict.Add(typeof(GalvaTra.Callback), new DelegateFactory.DelegateCreate(DelegateFactory.factory.GalvaTra_Callback));
        dict.Add(typeof(DownManager.OnDown), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DownManager_OnDown));
        dict.Add(typeof(DownManager.OnDownComplete), new DelegateFactory.DelegateCreate(DelegateFactory.factory.DownManager_OnDownComplete));
        // TimeTaskDelegate is written with no enclosing type, so its creator member has the bare
        // name TimeTaskDelegate. This is the last of the 68 dict entries, and each of the three
        // passes that follow registers the same 68 types in the same order.
        dict.Add(typeof(TimeTaskDelegate), new DelegateFactory.DelegateCreate(DelegateFactory.factory.TimeTaskDelegate));
        // The second pass hands the same creator members to DelegateTraits<T>.Init, one call per
        // closed type T. Because per-type static storage of a generic class is kept apart for
        // every type argument, the calls below do not overlap one another.
        DelegateTraits<DG.Tweening.TweenCallback>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_TweenCallback));
        // This passes a new DelegateCreate object pointing at the same System_Action member the
        // dict entry uses. The two delegates compare equal, having the same target and method, but
        // they are not the same instance.
        DelegateTraits<Action>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.System_Action));
        DelegateTraits<UnityEngine.Events.UnityAction>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Events_UnityAction));
        DelegateTraits<Predicate<int>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.System_Predicate_int));
        DelegateTraits<Action<int>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.System_Action_int));
        DelegateTraits<Comparison<int>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.System_Comparison_int));
        DelegateTraits<Func<int, int>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.System_Func_int_int));
        DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_float));
        DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_float));
        DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_double));
        DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_double));
        DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_int));
        DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_int));
        DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_uint));
        DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_uint));
        DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_long));
        DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_long));
        DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_ulong));
        DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_ulong));
        DelegateTraits<DG.Tweening.Core.DOGetter<string>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_string));
        DelegateTraits<DG.Tweening.Core.DOSetter<string>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_string));
        DelegateTraits<DG.Tweening.Core.DOGetter<Vector2>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        DelegateTraits<DG.Tweening.Core.DOSetter<Vector2>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        DelegateTraits<DG.Tweening.Core.DOGetter<Vector3>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        DelegateTraits<DG.Tweening.Core.DOSetter<Vector3>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        DelegateTraits<DG.Tweening.Core.DOGetter<Vector4>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        DelegateTraits<DG.Tweening.Core.DOSetter<Vector4>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        DelegateTraits<DG.Tweening.Core.DOGetter<Quaternion>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        DelegateTraits<DG.Tweening.Core.DOSetter<Quaternion>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        DelegateTraits<DG.Tweening.Core.DOGetter<Color>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_UnityEngine_Color));
        DelegateTraits<DG.Tweening.Core.DOSetter<Color>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_UnityEngine_Color));
        DelegateTraits<DG.Tweening.Core.DOGetter<Rect>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        DelegateTraits<DG.Tweening.Core.DOSetter<Rect>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        DelegateTraits<DG.Tweening.Core.DOGetter<RectOffset>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        DelegateTraits<DG.Tweening.Core.DOSetter<RectOffset>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        DelegateTraits<Camera.CameraCallback>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Camera_CameraCallback));
        // The creator here is DG_Tweening_TweenCallback_float. The plain TweenCallback creator
        // registered at the top of this pass is a different member and does not cover this closed
        // type.
        DelegateTraits<DG.Tweening.TweenCallback<float>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_TweenCallback_float));
        DelegateTraits<DG.Tweening.EaseFunction>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_EaseFunction));
        DelegateTraits<DG.Tweening.TweenCallback<int>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DG_Tweening_TweenCallback_int));
        DelegateTraits<Application.LowMemoryCallback>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Application_LowMemoryCallback));
        DelegateTraits<Application.AdvertisingIdentifierCallback>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        DelegateTraits<Application.LogCallback>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Application_LogCallback));
        DelegateTraits<AudioClip.PCMReaderCallback>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_AudioClip_PCMReaderCallback));
        DelegateTraits<AudioClip.PCMSetPositionCallback>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_AudioClip_PCMSetPositionCallback));
        DelegateTraits<RectTransform.ReapplyDrivenProperties>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
        DelegateTraits<UnityEngine.Events.UnityAction<float>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Events_UnityAction_float));
        DelegateTraits<UnityEngine.Events.UnityAction<int>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Events_UnityAction_int));
        DelegateTraits<UnityEngine.Events.UnityAction<string>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Events_UnityAction_string));
        DelegateTraits<UnityEngine.Events.UnityAction<Vector2>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Events_UnityAction_UnityEngine_Vector2));
        DelegateTraits<Action<GameObject, int>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.System_Action_UnityEngine_GameObject_int));
        DelegateTraits<Canvas.WillRenderCanvases>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Canvas_WillRenderCanvases));
        DelegateTraits<UIEventListener.VoidDelegate>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UIEventListener_VoidDelegate));
        DelegateTraits<GridScroller.OnChange>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.GridScroller_OnChange));
        DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_UI_InputField_OnValidateInput));
        DelegateTraits<UnityEngine.Events.UnityAction<bool>>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UnityEngine_Events_UnityAction_bool));
        DelegateTraits<Switch.OnSwitchDelegate>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.Switch_OnSwitchDelegate));
        DelegateTraits<TextMask.OnSpeakEndFunc>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.TextMask_OnSpeakEndFunc));
        DelegateTraits<MediaPlayerCtrl.VideoResize>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.MediaPlayerCtrl_VideoResize));
        DelegateTraits<MediaPlayerCtrl.VideoReady>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.MediaPlayerCtrl_VideoReady));
        DelegateTraits<MediaPlayerCtrl.VideoEnd>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.MediaPlayerCtrl_VideoEnd));
        DelegateTraits<MediaPlayerCtrl.VideoError>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.MediaPlayerCtrl_VideoError));
        DelegateTraits<MediaPlayerCtrl.VideoFirstFrameReady>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.MediaPlayerCtrl_VideoFirstFrameReady));
        DelegateTraits<LuaBridge.delayCallFunc>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.LuaBridge_delayCallFunc));
        DelegateTraits<UILuaBridge.onChangleValue>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.UILuaBridge_onChangleValue));
        DelegateTraits<GalvaTra.Callback>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.GalvaTra_Callback));
        DelegateTraits<DownManager.OnDown>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DownManager_OnDown));
        DelegateTraits<DownManager.OnDownComplete>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.DownManager_OnDownComplete));
        // This is the last DelegateTraits call. A delegate type added to dict needs a matching
        // call in this pass as well, or Register never passes a creator to DelegateTraits<T> for
        // that type.
        DelegateTraits<TimeTaskDelegate>.Init(new DelegateFactory.DelegateCreate(DelegateFactory.factory.TimeTaskDelegate));
        // The third pass gives TypeTraits<T>.Init a Func<IntPtr, int, bool>: a function of an
        // IntPtr and an int that returns a bool. Each one is bound to the Check_ member named
        // after the type. No creator goes in here, only the check.
        TypeTraits<DG.Tweening.TweenCallback>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_TweenCallback));
        // Check_System_Action is a separate member from System_Action. One builds a delegate and
        // the other only returns a bool, so both must exist on the factory for every registered
        // type.
        TypeTraits<Action>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_System_Action));
        TypeTraits<UnityEngine.Events.UnityAction>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UnityEngine_Events_UnityAction));
        // The wrapper's own type arguments (IntPtr, int, bool) are the same on every line of this
        // pass and are unrelated to the int inside Predicate<int>. Only the TypeTraits type
        // argument and the Check_ member change from line to line.
        TypeTraits<Predicate<int>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_System_Predicate_int));
        TypeTraits<Action<int>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_System_Action_int));
        TypeTraits<Comparison<int>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_System_Comparison_int));
        TypeTraits<Func<int, int>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_System_Func_int_int));
        TypeTraits<DG.Tweening.Core.DOGetter<float>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOGetter_float));
        TypeTraits<DG.Tweening.Core.DOSetter<float>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOSetter_float));
        TypeTraits<DG.Tweening.Core.DOGetter<double>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOGetter_double));
        TypeTraits<DG.Tweening.Core.DOSetter<double>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOSetter_double));
        TypeTraits<DG.Tweening.Core.DOGetter<int>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOGetter_int));
        TypeTraits<DG.Tweening.Core.DOSetter<int>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOSetter_int));
        TypeTraits<DG.Tweening.Core.DOGetter<uint>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOGetter_uint));
        TypeTraits<DG.Tweening.Core.DOSetter<uint>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOSetter_uint));
        TypeTraits<DG.Tweening.Core.DOGetter<long>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOGetter_long));
        TypeTraits<DG.Tweening.Core.DOSetter<long>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOSetter_long));
        TypeTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOGetter_ulong));
        TypeTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOSetter_ulong));
        TypeTraits<DG.Tweening.Core.DOGetter<string>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOGetter_string));
        TypeTraits<DG.Tweening.Core.DOSetter<string>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOSetter_string));
        TypeTraits<DG.Tweening.Core.DOGetter<Vector2>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        TypeTraits<DG.Tweening.Core.DOSetter<Vector2>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        TypeTraits<DG.Tweening.Core.DOGetter<Vector3>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        TypeTraits<DG.Tweening.Core.DOSetter<Vector3>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        TypeTraits<DG.Tweening.Core.DOGetter<Vector4>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        TypeTraits<DG.Tweening.Core.DOSetter<Vector4>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        TypeTraits<DG.Tweening.Core.DOGetter<Quaternion>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        TypeTraits<DG.Tweening.Core.DOSetter<Quaternion>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        TypeTraits<DG.Tweening.Core.DOGetter<Color>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Color));
        TypeTraits<DG.Tweening.Core.DOSetter<Color>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Color));
        TypeTraits<DG.Tweening.Core.DOGetter<Rect>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        TypeTraits<DG.Tweening.Core.DOSetter<Rect>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        TypeTraits<DG.Tweening.Core.DOGetter<RectOffset>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        TypeTraits<DG.Tweening.Core.DOSetter<RectOffset>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        TypeTraits<Camera.CameraCallback>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UnityEngine_Camera_CameraCallback));
        TypeTraits<DG.Tweening.TweenCallback<float>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_TweenCallback_float));
        TypeTraits<DG.Tweening.EaseFunction>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_EaseFunction));
        TypeTraits<DG.Tweening.TweenCallback<int>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DG_Tweening_TweenCallback_int));
        TypeTraits<Application.LowMemoryCallback>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UnityEngine_Application_LowMemoryCallback));
        TypeTraits<Application.AdvertisingIdentifierCallback>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UnityEngine_Application_AdvertisingIdentifierCallback));
        TypeTraits<Application.LogCallback>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UnityEngine_Application_LogCallback));
        TypeTraits<AudioClip.PCMReaderCallback>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UnityEngine_AudioClip_PCMReaderCallback));
        TypeTraits<AudioClip.PCMSetPositionCallback>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UnityEngine_AudioClip_PCMSetPositionCallback));
        TypeTraits<RectTransform.ReapplyDrivenProperties>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UnityEngine_RectTransform_ReapplyDrivenProperties));
        TypeTraits<UnityEngine.Events.UnityAction<float>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UnityEngine_Events_UnityAction_float));
        TypeTraits<UnityEngine.Events.UnityAction<int>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UnityEngine_Events_UnityAction_int));
        TypeTraits<UnityEngine.Events.UnityAction<string>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UnityEngine_Events_UnityAction_string));
        TypeTraits<UnityEngine.Events.UnityAction<Vector2>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UnityEngine_Events_UnityAction_UnityEngine_Vector2));
        TypeTraits<Action<GameObject, int>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_System_Action_UnityEngine_GameObject_int));
        TypeTraits<Canvas.WillRenderCanvases>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UnityEngine_Canvas_WillRenderCanvases));
        TypeTraits<UIEventListener.VoidDelegate>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UIEventListener_VoidDelegate));
        TypeTraits<GridScroller.OnChange>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_GridScroller_OnChange));
        // Check members use the creator's name with Check_ in front.
        // UnityEngine.UI.InputField.OnValidateInput becomes
        // Check_UnityEngine_UI_InputField_OnValidateInput.
        TypeTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UnityEngine_UI_InputField_OnValidateInput));
        TypeTraits<UnityEngine.Events.UnityAction<bool>>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UnityEngine_Events_UnityAction_bool));
        TypeTraits<Switch.OnSwitchDelegate>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_Switch_OnSwitchDelegate));
        TypeTraits<TextMask.OnSpeakEndFunc>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_TextMask_OnSpeakEndFunc));
        TypeTraits<MediaPlayerCtrl.VideoResize>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_MediaPlayerCtrl_VideoResize));
        TypeTraits<MediaPlayerCtrl.VideoReady>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_MediaPlayerCtrl_VideoReady));
        TypeTraits<MediaPlayerCtrl.VideoEnd>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_MediaPlayerCtrl_VideoEnd));
        TypeTraits<MediaPlayerCtrl.VideoError>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_MediaPlayerCtrl_VideoError));
        TypeTraits<MediaPlayerCtrl.VideoFirstFrameReady>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_MediaPlayerCtrl_VideoFirstFrameReady));
        TypeTraits<LuaBridge.delayCallFunc>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_LuaBridge_delayCallFunc));
        TypeTraits<UILuaBridge.onChangleValue>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_UILuaBridge_onChangleValue));
        TypeTraits<GalvaTra.Callback>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_GalvaTra_Callback));
        TypeTraits<DownManager.OnDown>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DownManager_OnDown));
        TypeTraits<DownManager.OnDownComplete>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_DownManager_OnDownComplete));
        // This is the last TypeTraits call, and like the earlier passes it ends with
        // TimeTaskDelegate. The three passes so far therefore cover the same 68 types.
        TypeTraits<TimeTaskDelegate>.Init(new Func<IntPtr, int, bool>(DelegateFactory.factory.Check_TimeTaskDelegate));
        // The fourth pass assigns instead of calling an Init method: StackTraits<T>.Push is set
        // directly to an Action<IntPtr, T>. Unlike the untyped DelegateCreate used above, this
        // delegate's second parameter is the delegate type itself. Assignment replaces any earlier
        // value, so running Register again overwrites each Push.
        StackTraits<DG.Tweening.TweenCallback>.Push = new Action<IntPtr, DG.Tweening.TweenCallback>(DelegateFactory.factory.Push_DG_Tweening_TweenCallback);
        // Action appears twice on this line for two different roles. The outer Action<IntPtr,
        // Action> is the wrapper stored in Push, while the inner Action is the delegate type that
        // Push_System_Action receives.
        StackTraits<Action>.Push = new Action<IntPtr, Action>(DelegateFactory.factory.Push_System_Action);
        StackTraits<UnityEngine.Events.UnityAction>.Push = new Action<IntPtr, UnityEngine.Events.UnityAction>(DelegateFactory.factory.Push_UnityEngine_Events_UnityAction);
        StackTraits<Predicate<int>>.Push = new Action<IntPtr, Predicate<int>>(DelegateFactory.factory.Push_System_Predicate_int);
        StackTraits<Action<int>>.Push = new Action<IntPtr, Action<int>>(DelegateFactory.factory.Push_System_Action_int);
        StackTraits<Comparison<int>>.Push = new Action<IntPtr, Comparison<int>>(DelegateFactory.factory.Push_System_Comparison_int);
        // On every line the wrapper's second type argument repeats the StackTraits type argument.
        // Here the whole Func<int, int> sits inside Action<IntPtr, Func<int, int>>, and the Push_
        // member must accept that type.
        StackTraits<Func<int, int>>.Push = new Action<IntPtr, Func<int, int>>(DelegateFactory.factory.Push_System_Func_int_int);
        StackTraits<DG.Tweening.Core.DOGetter<float>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<float>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOGetter_float);
        StackTraits<DG.Tweening.Core.DOSetter<float>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<float>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOSetter_float);
        StackTraits<DG.Tweening.Core.DOGetter<double>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<double>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOGetter_double);
        StackTraits<DG.Tweening.Core.DOSetter<double>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<double>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOSetter_double);
        StackTraits<DG.Tweening.Core.DOGetter<int>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<int>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOGetter_int);
        StackTraits<DG.Tweening.Core.DOSetter<int>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<int>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOSetter_int);
        StackTraits<DG.Tweening.Core.DOGetter<uint>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<uint>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOGetter_uint);
        StackTraits<DG.Tweening.Core.DOSetter<uint>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<uint>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOSetter_uint);
        StackTraits<DG.Tweening.Core.DOGetter<long>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<long>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOGetter_long);
        StackTraits<DG.Tweening.Core.DOSetter<long>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<long>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOSetter_long);
        StackTraits<DG.Tweening.Core.DOGetter<ulong>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<ulong>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOGetter_ulong);
        StackTraits<DG.Tweening.Core.DOSetter<ulong>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<ulong>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOSetter_ulong);
        StackTraits<DG.Tweening.Core.DOGetter<string>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<string>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOGetter_string);
        StackTraits<DG.Tweening.Core.DOSetter<string>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<string>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOSetter_string);
        // The member name is the same as the creator's with Push_ in front:
        // Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2.
        StackTraits<DG.Tweening.Core.DOGetter<Vector2>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<Vector2>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
        StackTraits<DG.Tweening.Core.DOSetter<Vector2>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<Vector2>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
        StackTraits<DG.Tweening.Core.DOGetter<Vector3>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<Vector3>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        StackTraits<DG.Tweening.Core.DOSetter<Vector3>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<Vector3>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        StackTraits<DG.Tweening.Core.DOGetter<Vector4>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<Vector4>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
        StackTraits<DG.Tweening.Core.DOSetter<Vector4>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<Vector4>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
        StackTraits<DG.Tweening.Core.DOGetter<Quaternion>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<Quaternion>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
        StackTraits<DG.Tweening.Core.DOSetter<Quaternion>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<Quaternion>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
        StackTraits<DG.Tweening.Core.DOGetter<Color>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<Color>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Color);
        StackTraits<DG.Tweening.Core.DOSetter<Color>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<Color>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Color);
        StackTraits<DG.Tweening.Core.DOGetter<Rect>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<Rect>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        StackTraits<DG.Tweening.Core.DOSetter<Rect>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<Rect>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        StackTraits<DG.Tweening.Core.DOGetter<RectOffset>>.Push = new Action<IntPtr, DG.Tweening.Core.DOGetter<RectOffset>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        StackTraits<DG.Tweening.Core.DOSetter<RectOffset>>.Push = new Action<IntPtr, DG.Tweening.Core.DOSetter<RectOffset>>(DelegateFactory.factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        StackTraits<Camera.CameraCallback>.Push = new Action<IntPtr, Camera.CameraCallback>(DelegateFactory.factory.Push_UnityEngine_Camera_CameraCallback);
        StackTraits<DG.Tweening.TweenCallback<float>>.Push = new Action<IntPtr, DG.Tweening.TweenCallback<float>>(DelegateFactory.factory.Push_DG_Tweening_TweenCallback_float);
        StackTraits<DG.Tweening.EaseFunction>.Push = new Action<IntPtr, DG.Tweening.EaseFunction>(DelegateFactory.factory.Push_DG_Tweening_EaseFunction);
        StackTraits<DG.Tweening.TweenCallback<int>>.Push = new Action<IntPtr, DG.Tweening.TweenCallback<int>>(DelegateFactory.factory.Push_DG_Tweening_TweenCallback_int);
        StackTraits<Application.LowMemoryCallback>.Push = new Action<IntPtr, Application.LowMemoryCallback>(DelegateFactory.factory.Push_UnityEngine_Application_LowMemoryCallback);
        StackTraits<Application.AdvertisingIdentifierCallback>.Push = new Action<IntPtr, Application.AdvertisingIdentifierCallback>(DelegateFactory.factory.Push_UnityEngine_Application_AdvertisingIdentifierCallback);
        StackTraits<Application.LogCallback>.Push = new Action<IntPtr, Application.LogCallback>(DelegateFactory.factory.Push_UnityEngine_Application_LogCallback);
        StackTraits<AudioClip.PCMReaderCallback>.Push = new Action<IntPtr, AudioClip.PCMReaderCallback>(DelegateFactory.factory.Push_UnityEngine_AudioClip_PCMReaderCallback);
        StackTraits<AudioClip.PCMSetPositionCallback>.Push = new Action<IntPtr, AudioClip.PCMSetPositionCallback>(DelegateFactory.factory.Push_UnityEngine_AudioClip_PCMSetPositionCallback);
        StackTraits<RectTransform.ReapplyDrivenProperties>.Push = new Action<IntPtr, RectTransform.ReapplyDrivenProperties>(DelegateFactory.factory.Push_UnityEngine_RectTransform_ReapplyDrivenProperties);
        StackTraits<UnityEngine.Events.UnityAction<float>>.Push = new Action<IntPtr, UnityEngine.Events.UnityAction<float>>(DelegateFactory.factory.Push_UnityEngine_Events_UnityAction_float);
        StackTraits<UnityEngine.Events.UnityAction<int>>.Push = new Action<IntPtr, UnityEngine.Events.UnityAction<int>>(DelegateFactory.factory.Push_UnityEngine_Events_UnityAction_int);
        StackTraits<UnityEngine.Events.UnityAction<string>>.Push = new Action<IntPtr, UnityEngine.Events.UnityAction<string>>(DelegateFactory.factory.Push_UnityEngine_Events_UnityAction_string);
        StackTraits<UnityEngine.Events.UnityAction<Vector2>>.Push = new Action<IntPtr, UnityEngine.Events.UnityAction<Vector2>>(DelegateFactory.factory.Push_UnityEngine_Events_UnityAction_UnityEngine_Vector2);
        // The pushed delegate has two parameters of its own, but the wrapper still has exactly
        // two: the IntPtr and the whole Action<GameObject, int>.
        StackTraits<Action<GameObject, int>>.Push = new Action<IntPtr, Action<GameObject, int>>(DelegateFactory.factory.Push_System_Action_UnityEngine_GameObject_int);
        StackTraits<Canvas.WillRenderCanvases>.Push = new Action<IntPtr, Canvas.WillRenderCanvases>(DelegateFactory.factory.Push_UnityEngine_Canvas_WillRenderCanvases);
        StackTraits<UIEventListener.VoidDelegate>.Push = new Action<IntPtr, UIEventListener.VoidDelegate>(DelegateFactory.factory.Push_UIEventListener_VoidDelegate);
        StackTraits<GridScroller.OnChange>.Push = new Action<IntPtr, GridScroller.OnChange>(DelegateFactory.factory.Push_GridScroller_OnChange);
        StackTraits<UnityEngine.UI.InputField.OnValidateInput>.Push = new Action<IntPtr, UnityEngine.UI.InputField.OnValidateInput>(DelegateFactory.factory.Push_UnityEngine_UI_InputField_OnValidateInput);
        StackTraits<UnityEngine.Events.UnityAction<bool>>.Push = new Action<IntPtr, UnityEngine.Events.UnityAction<bool>>(DelegateFactory.factory.Push_UnityEngine_Events_UnityAction_bool);
        StackTraits<Switch.OnSwitchDelegate>.Push = new Action<IntPtr, Switch.OnSwitchDelegate>(DelegateFactory.factory.Push_Switch_OnSwitchDelegate);
        StackTraits<TextMask.OnSpeakEndFunc>.Push = new Action<IntPtr, TextMask.OnSpeakEndFunc>(DelegateFactory.factory.Push_TextMask_OnSpeakEndFunc);
        StackTraits<MediaPlayerCtrl.VideoResize>.Push = new Action<IntPtr, MediaPlayerCtrl.VideoResize>(DelegateFactory.factory.Push_MediaPlayerCtrl_VideoResize);
        StackTraits<MediaPlayerCtrl.VideoReady>.Push = new Action<IntPtr, MediaPlayerCtrl.VideoReady>(DelegateFactory.factory.Push_MediaPlayerCtrl_VideoReady);
        StackTraits<MediaPlayerCtrl.VideoEnd>.Push = new Action<IntPtr, MediaPlayerCtrl.VideoEnd>(DelegateFactory.factory.Push_MediaPlayerCtrl_VideoEnd);
        StackTraits<MediaPlayerCtrl.VideoError>.Push = new Action<IntPtr, MediaPlayerCtrl.VideoError>(DelegateFactory.factory.Push_MediaPlayerCtrl_VideoError);
        StackTraits<MediaPlayerCtrl.VideoFirstFrameReady>.Push = new Action<IntPtr, MediaPlayerCtrl.VideoFirstFrameReady>(DelegateFactory.factory.Push_MediaPlayerCtrl_VideoFirstFrameReady);
        StackTraits<LuaBridge.delayCallFunc>.Push = new Action<IntPtr, LuaBridge.delayCallFunc>(DelegateFactory.factory.Push_LuaBridge_delayCallFunc);
        StackTraits<UILuaBridge.onChangleValue>.Push = new Action<IntPtr, UILuaBridge.onChangleValue>(DelegateFactory.factory.Push_UILuaBridge_onChangleValue);
        StackTraits<GalvaTra.Callback>.Push = new Action<IntPtr, GalvaTra.Callback>(DelegateFactory.factory.Push_GalvaTra_Callback);
        StackTraits<DownManager.OnDown>.Push = new Action<IntPtr, DownManager.OnDown>(DelegateFactory.factory.Push_DownManager_OnDown);
        StackTraits<DownManager.OnDownComplete>.Push = new Action<IntPtr, DownManager.OnDownComplete>(DelegateFactory.factory.Push_DownManager_OnDownComplete);
        // After this final line, each of the 68 types has a dict entry, a DelegateTraits Init
        // call, a TypeTraits Init call and a StackTraits Push, all pointing at members of
        // DelegateFactory.factory. A new delegate type needs a line in each of the four passes
        // plus its three factory members: the creator, Check_ and Push_.
        StackTraits<TimeTaskDelegate>.Push = new Action<IntPtr, TimeTaskDelegate>(DelegateFactory.factory.Push_TimeTaskDelegate);
    }
}
