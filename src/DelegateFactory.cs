/*
 * Declares a static field for each of many delegate types, drawn from DOTween, Unity,
 * UnityEngine.UI and the program's own classes. The fields are declared without initializers, so
 * each starts as null. Because the class is partial, Init can call Register even though Register
 * is not declared here.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using System;
using UnityEngine.Events;
using UnityEngine.UI;

public partial class DelegateFactory
{
    /// <summary>
    /// None of these fields is assigned in this code, so reading any of them here gives null.
    /// </summary>
    static TweenCallback s_DOnComplete;
    static System.Action s_Action;
    static UnityAction s_UnityAction;
    /// <summary>
    /// The generic system delegates are closed over int only, so a Predicate, Action, Comparison or
    /// Func over another type has no field here.
    /// </summary>
    static System.Predicate<int> s_PredicateT;
    static System.Action<int> s_ActionT;
    static System.Comparison<int> s_ComparisonT;
    static System.Func<int, int> s_FuncTR;
    /// <summary>
    /// DOTween getter and setter fields come in pairs for each value type, from float down to
    /// RectOffset, with one getter field and one setter field per type.
    /// </summary>
    static DOGetter<float> s_DOGetter;
    static DOSetter<float> s_DOSetter;
    static DOGetter<double> s_DGetDouble;
    static DOSetter<double> s_DSetterDouble;
    static DOGetter<int> s_DGetInt;
    static DOSetter<int> s_DSetterInt;
    static DOGetter<uint> s_DGetUint;
    static DOSetter<uint> s_DSetterUint;
    static DOGetter<long> s_DGetLong;
    static DOSetter<long> s_DSetterLong;
    static DOGetter<ulong> s_DGetUlong;
    static DOSetter<ulong> s_DSetterUlong;
    static DOGetter<string> s_DGetString;
    static DOSetter<string> s_DSetterString;
    static DOGetter<Vector2> s_DGetV2;
    static DOSetter<Vector2> s_DSetterV2;
    static DOGetter<Vector3> s_DGetV3;
    static DOSetter<Vector3> s_DSetterV3;
    static DOGetter<Vector4> s_DGetV4;
    static DOSetter<Vector4> s_DSetterV4;
    static DOGetter<Quaternion> s_DGetQuaternion;
    static DOSetter<Quaternion> s_DSetterQuaternion;
    static DOGetter<Color> s_DGetColor;
    static DOSetter<Color> s_DSetterColor;
    static DOGetter<Rect> s_DGetRect;
    static DOSetter<Rect> s_DSetterRect;
    static DOGetter<RectOffset> s_DGetRectOffset;
    static DOSetter<RectOffset> s_DSetterRectOffset;
    /// <summary>
    /// Unity engine callback delegates follow, including camera, application, audio clip PCM,
    /// RectTransform and canvas callbacks, mixed with DOTween callback and ease delegates.
    /// </summary>
    static Camera.CameraCallback s_CameraCallback;
    static TweenCallback<float> s_DOnfloat;
    static DG.Tweening.EaseFunction s_EaseFunction;
    static TweenCallback<int> s_DOnint;
    static Application.LowMemoryCallback s_LowMemoryCallback;
    static Application.AdvertisingIdentifierCallback s_AdvertisingIdCallback;
    static Application.LogCallback s_LogCallback;
    static AudioClip.PCMReaderCallback s_PCMReaderCallback;
    static AudioClip.PCMSetPositionCallback s_PCMSetPositionCallback;
    static RectTransform.ReapplyDrivenProperties s_ReapplyDrivenPropertiesCallback;
    static UnityAction<float> s_DOnfloatAction;
    static UnityAction<int> s_DOnintAction;
    static UnityAction<string> s_DOnstringAction;
    static UnityAction<Vector2> s_DOnVector2Action;
    static System.Action<GameObject, int> s_DOGameObject_int;
    static Canvas.WillRenderCanvases s_WillRenderCanvases;
    /// <summary>
    /// From here, most fields use delegate types nested in the program's own classes, such as UI
    /// listeners, the media player, Lua bridges and the download manager.
    /// </summary>
    static UIEventListener.VoidDelegate s_VoidDelegate;
    static GridScroller.OnChange s_OnChange;
    static InputField.OnValidateInput s_OnVaidateInput;
    static UnityAction<bool> s_DOnboolAction;
    static Switch.OnSwitchDelegate s_OnSwitchDelegate;
    static TextMask.OnSpeakEndFunc s_OnSpeakEndFunc;
    static MediaPlayerCtrl.VideoResize s_VideoResize;
    static MediaPlayerCtrl.VideoReady s_VideoReady;
    static MediaPlayerCtrl.VideoEnd s_VideoEnd;
    static MediaPlayerCtrl.VideoError s_VideoError;
    static MediaPlayerCtrl.VideoFirstFrameReady s_VideoFirstFrameReady;
    static LuaBridge.delayCallFunc s_DelayCallFunc;
    static UILuaBridge.onChangleValue s_OnChangleValue;
    static GalvaTra.Callback s_Callback;
    static DownManager.OnDown s_OnDown;
    static DownManager.OnDownComplete s_OnDownComplete;
    static TimeTaskDelegate s_TimeTaskDelegate;
    /// <summary>
    /// The constructor does nothing because every member shown is static.
    /// </summary>
    public DelegateFactory()
    {
    }
    /// <summary>
    /// Init only calls Register, so any setup it performs is whatever Register does.
    /// </summary>
    public static void Init()
    {
        Register();
    }
}
