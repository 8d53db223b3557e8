/*
 * Base class for scene roots. It holds the scene ID, camera control and Lua bridge, and calls Lua
 * functions, passing the scene's type name, before load, after load and on activation. Awake calls
 * Init, which calls OnInit for subclass setup. LoadScene runs BeforeSceneLoad on every call but
 * runs OnLoadScene and AfterSceneLoad only on the first, then activates the scene. SetActive adds
 * or removes the scene and its camera control as touch listeners. A static list records objects
 * kept across scene loads so ClearCacheScene can destroy them together.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GalvaTra;
using UnityEngine.EventSystems;
using DG.Tweening;

public class SceneBase : TouchListener
{
    /// <summary>
    /// Static, so all scenes share one list and it lasts across scene changes.
    /// </summary>
    private static List<GameObject> _sceneCache = new List<GameObject>();
    #region Declaration
    protected SceneLuaBridge _luaBridge;
    protected bool _LoadSync;
    /// <summary>
    /// 场景是否加载完毕
    /// </summary>
    private bool _SceneLoaded = false;

    private bool _AllSceneDataLoaded = false;
    #endregion

    public SceneID ID { get; set; }

    /// <summary>
    /// 场景默认相机控制器
    /// </summary>
    public CameraControl SceneCameraControl { get; set; }

    /// <summary>
    /// 场景的相机
    /// </summary>
    public Camera GetCamera()
    {
        if (SceneCameraControl == null)
            return null;

        // The camera control's own object counts as a child. Inactive cameras are not returned, so
        // the first active camera wins.
        Camera[] cameras = SceneCameraControl.GetComponentsInChildren<Camera>();
        if (cameras != null && cameras.Length > 0)
            return cameras[0];

        return null;
    }

    #region Cache
    static public void ClearCacheScene()
    {
        for (int i = 0; i < _sceneCache.Count; i++)
        {
            GameObject obj = _sceneCache[i];
            // Unity's null comparison also skips objects that were already destroyed.
            if (obj != null)
                GameObject.DestroyImmediate(obj);
        }
        _sceneCache.Clear();
    }

    /// <summary>
    /// Marks the object to survive scene loads and records it, so ClearCacheScene can destroy it
    /// later.
    /// </summary>
    static public void DontDestroyOnLoad(GameObject obj)
    {
        UnityEngine.Object.DontDestroyOnLoad(obj);
        _sceneCache.Add(obj);
    }

    protected void DontDestroyOnLoad()
    {
        DontDestroyOnLoad(gameObject);
    }
    #endregion

    #region Load

    private bool uiEnable = true;
    private bool modelEnable = true;
    private bool modelAnimatorEnable = true;
    private bool envEnable = true;
    private bool envObjectEnable = true;
    private bool envLightEnable = true;

    public void Init()
    {
        OnInit();
    }

    // 获取当前场景的 luaBridge
    public SceneLuaBridge GetSceneLuaBridge()
    {
        return _luaBridge;
    }

    protected virtual void OnInit()
    {
    }
    /// <summary>
    /// 设置场景释放同步加载,同步加载的时候将会阻塞UI 线程，直到加载完毕
    /// </summary>
    public bool LoadSync
    {
        get
        {
            return _LoadSync;
        }
        set { _LoadSync = value; }
    }

    public bool AllSceneDataLoaded
    {
        get
        {
            return _AllSceneDataLoaded;
        }
    }

    public void LoadScene()
    {
        BeforeSceneLoad();

        // The flag is set even when OnLoadScene returns false. AfterSceneLoad is then never called
        // for this scene and AllSceneDataLoaded stays false. Later calls rerun only
        // BeforeSceneLoad and SetActive.
        if (!_SceneLoaded)
        {
            if (OnLoadScene())
            {
                AfterSceneLoad();
            }

            _SceneLoaded = true;
        }

        SetActive(true);
    }

    #endregion


    #region Unload

    public void Unload()
    {
        UnityAllSceneSingleton<TouchDispatcher>.Instance.RemoveTouchListener(this);
        UnityAllSceneSingleton<TouchDispatcher>.Instance.RemoveTouchListener(SceneCameraControl);
        OnUnload();
    }

    // 场景被卸载前
    protected virtual void OnUnload()
    {
        // Unity's bool conversion is false for a missing or destroyed bridge, so OnSceneUnload is
        // then not called.
        if (_luaBridge)
        {
            _luaBridge.Invoke("OnSceneUnload");
        }
    }

    public virtual void OnDelete()
    {
    }
    #endregion


    #region State

    public virtual void SetActive(bool flag)
    {

        bool lastState = gameObject.activeSelf;

        gameObject.SetActive(flag);
        Util.Log("c# onSceneActivite: " + flag);

        // 切换场景时，调用 lua 执行pl场景切换
        if (flag)
        {
            UnityAllSceneSingleton<LuaManager>.Instance.CallFunction("onSceneActive", new object[] { GetType().Name });
        }

        if (flag)
        {
            // The camera control is looked up only on the first activation that finds it unset.
            // FindObjectOfType takes the first active CameraControl.
            if (SceneCameraControl == null)
                SceneCameraControl = FindObjectOfType<CameraControl>();
            UnityAllSceneSingleton<TouchDispatcher>.Instance.AddTouchListener(this, 2000);
            UnityAllSceneSingleton<TouchDispatcher>.Instance.AddTouchListener(SceneCameraControl, 199999);
            // Activation enables the camera again. Deactivation only removes the listeners and
            // leaves the camera as it was.
            SetVisible(true);
        }
        else
        {
            UnityAllSceneSingleton<TouchDispatcher>.Instance.RemoveTouchListener(this);
            UnityAllSceneSingleton<TouchDispatcher>.Instance.RemoveTouchListener(SceneCameraControl);
        }
    }

    public virtual bool IsInSelectedState()
    {
        return false;
    }

    /// <summary>Loads the scene.</summary>
    protected virtual bool OnLoadScene()
    {
        return true;
    }

    public void SetVisible(bool visible)
    {
        Camera camera = GetCamera();
        // The camera's enabled state is written only when it differs. A scene without a camera is
        // skipped.
        if (camera && camera.enabled != visible)
        {
            camera.enabled = visible;
        }
    }

    protected virtual void BeforeSceneLoad()
    {
        UnityAllSceneSingleton<LuaManager>.Instance.CallFunction("beforeSceneLoad", new object[] { GetType().Name });
    }

    public virtual void AfterSceneLoad()
    {
        UnityAllSceneSingleton<LuaManager>.Instance.CallFunction("afterSceneLoad", new object[] { GetType().Name });
        // AllSceneDataLoaded becomes true only here, so overrides must call the base method for it
        // to be set.
        _AllSceneDataLoaded = true;
    }

    public virtual void Run(float dt)
    {
    }

    public virtual void FixedRun()
    {

    }
    #endregion

    #region MonoBehavour
    // Use this for initialization
    void Awake()
    {
        // Because Init runs in Awake, OnInit setup (such as MainScene's bridge) is done when the
        // component is added, before LoadScene.
        Init();
    }
    #endregion

    #region TOUCH

    public override bool On_TouchStart(Gesture gesture)
    {
        creatreTouchEffect(gesture);
        return true;
    }

    public override bool On_Swipe(Gesture gesture)
    {
        creatreTouchEffect(gesture);
        return true;

    }


    public void creatreTouchEffect(Gesture gesture)
    {
        GameObject effect = UnityAllSceneSingleton<ResourceManager>.Instance.GetGameObject(null, "Prefabs/UiEffects/TouchEffect.prefab", true);
        Vector3 worldPos = gesture.GetTouchToWorldPoint(5);
        effect.transform.position = worldPos;
        effect.transform.parent = gameObject.transform;
    }

    public void creatreTouchEffect(PointerEventData eventData)
    {
        GameObject effect = UnityAllSceneSingleton<ResourceManager>.Instance.GetGameObject(null, "Prefabs/UiEffects/TouchEffect.prefab", true);
        // The z value of 5 places the effect five units in front of Camera.main.
        Vector3 worldPos = Camera.main.ScreenToWorldPoint(new Vector3(eventData.position.x, eventData.position.y, 5));
        effect.transform.position = worldPos;
        Debug.Log(worldPos.x + "---" + worldPos.y);
        // Parenting the effect under the scene makes it follow the scene's active state.
        effect.transform.parent = gameObject.transform;
    }

    #endregion
}
