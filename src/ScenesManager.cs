/*
 * Keeps one persistent manager that switches Unity scenes by ID and drives the active scene's
 * per-frame logic. A static table of SceneTransitionData maps each SceneID to a Unity scene name,
 * loading options and an optional preloaded SceneBase root. SetNextScene either loads at once
 * through SyncLoadScene or records a pending target. Update polls that target, starts an async
 * load and, once the load is done and LoadingOver is true, commits the new current ID and calls
 * AfterSceneLoad. A target with a LoadingScene loads that scene first, and UpdateLoadingState
 * reports outside progress that GetLoadingProcess folds into a 0–100 percentage.
 */
using UnityEngine;
using System.Collections;
using GalvaTra;
using System.Collections.Generic;

public class ScenesManager : UnityAllSceneSingleton<ScenesManager>  {

    /// <summary>
    /// Scene that was current before the last real switch; RecoverPreScene returns to it and
    /// RemoveUnuseScenes keeps its root.
    /// </summary>
    private SceneID _LastSceneID;
    /// <summary>
    /// Pending async target; Update keeps loading while it is not NULL and resets it to NULL once
    /// the switch is committed.
    /// </summary>
    private SceneID _NextSceneID;
    /// <summary>
    /// Scene whose load was last started; Update compares it with the target to tell a finished
    /// loading scene from the finished real one.
    /// </summary>
    private SceneID _LoadedSceneID;
    private SceneID _CurrSceneID;
    //当前映射的场景
    private SceneBase _currentScene;
    /// <summary>
    /// Async load in flight; null means idle, which GetLoadingProcess reports as 100 and Update
    /// reads as leave to start the next load.
    /// </summary>
    private AsyncOperation _AsyncObject;

    /// <summary>
    /// Divisor in GetLoadingProcess; it starts at 1 until UpdateLoadingState supplies a real total.
    /// </summary>
    private int _TotalLoadingCount = 1;
    private int _CurrentLoadingCount = 0;
    /// <summary>
    /// Gates the commit in Update: AsyncLoadScene clears it for scenes that use a loading scene,
    /// and UpdateLoadingState sets it when the counts match.
    /// </summary>
    private bool _LoadingOver = true;

    /// <summary>
    /// Holds the root that ReloadScene detaches from the table.
    /// </summary>
    private SceneBase _reloadScene;

    public Texture2D SceneTexture;

    private string _specailCameraPath = string.Empty;

    public class SceneTransitionData
    {
        /// <summary>
        /// Key that GetSceneData matches on; SceneName is the name handed to Application.LoadLevel
        /// or LoadLevelAsync.
        /// </summary>
        public SceneID CurrentSceneID;
        public string SceneName;
        public bool IsAdditive;
        /// <summary>
        /// Scene to load first when not NULL; LoadSync makes SetNextScene take the synchronous
        /// path.
        /// </summary>
        public SceneID LoadingScene;
        public bool LoadSync;
        private SceneBase _SceneContentRoot;


        public SceneTransitionData(SceneID sid, string name, bool additive, SceneID loading, bool loadSync)
        {
            CurrentSceneID = sid;
            SceneName = name;
            IsAdditive = additive;
            LoadingScene = loading;
            LoadSync = loadSync;

        }

        /// <summary>
        /// Preloaded SceneBase for this entry; while set, PreloadScene skips the entry and the
        /// root's own LoadSync can force a synchronous switch.
        /// </summary>
        public SceneBase SceneContentRoot
        {
            set
            {
                _SceneContentRoot = value;
            }
            get
            {
                return _SceneContentRoot;
            }
        }
    }

    /// <summary>
    /// The scene data.
    /// </summary>
    private static SceneTransitionData[] _SceneDatas =
    {
        new SceneTransitionData(SceneID.NULL,string.Empty,false,SceneID.NULL,false),
        new SceneTransitionData(SceneID.Initialize,"Initialize",false,SceneID.NULL,false),
        new SceneTransitionData(SceneID.Main,"MainScene",false,SceneID.NULL,false),
    };

    public SceneID CurrSceneID
    {
        get { return _CurrSceneID; }
        set { _CurrSceneID = value; }
    }

    public SceneID LastSceneID
    {
        get
        {
            return _LastSceneID;
        }
    }

    /// <summary>
    /// Gets or sets the current scene.
    /// </summary>
    /// <value>The current scene.</value>
    public SceneBase CurrentScene
    {
        set
        {
            _currentScene = value;
        }
        get
        {
            return _currentScene;
        }
    }

    /// <summary>
    /// Exposes the raw operation, which is null whenever no async load is running.
    /// </summary>
    public AsyncOperation GetLoadingProgress()
    {
        return _AsyncObject;
    }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is loading over.
    /// </summary>
    /// <value><c>true</c> if this instance is loading over; otherwise, <c>false</c>.</value>
    public bool LoadingOver
    {
        get
        {
            return _LoadingOver;
        }
        set
        {
            if (value)
            {

            }
            _LoadingOver = value;
        }
    }

    /// <summary>
    /// Updates the state of the loading.
    /// </summary>
    /// <param name="currentCount">Current count.</param>
    /// <param name="totalCount">Total count.</param>
    public void UpdateLoadingState(int currentCount, int totalCount)
    {
        // Loading counts as finished only on exact equality, e.g. 3 of 3; 2 of 3 leaves
        // LoadingOver unchanged.
        if (currentCount == totalCount)
        {
            LoadingOver = true;
        }
        _CurrentLoadingCount = currentCount;
        _TotalLoadingCount = totalCount;
    }

    /// <summary>
    /// Gets the loading process.
    /// </summary>
    /// <returns>The loading process.</returns>
    public int GetLoadingProcess()
    {
        // With no async load running, loading is reported complete.
        if (_AsyncObject == null)
        {
            return 100;
        }

        // The first half of the bar is scene progress and the second half is the reported count:
        // progress 0.9 gives 45, count 1 of 2 gives 1*50/2 = 25, total 70. The count part uses
        // integer division.
        int LastProgress = 50;

        int SceneProgress = (int)(_AsyncObject.progress * LastProgress);

        return SceneProgress + _CurrentLoadingCount * (100 - LastProgress) / _TotalLoadingCount;
    }

    /// <summary>
    /// 加入一个场景到预先加载中
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="sceneID"></param>
    public void PreloadScene<T>(SceneID sceneID) where T : SceneBase
    {
        //获取场景资料
        SceneTransitionData sd = GetSceneData(sceneID);
        // An entry that already has a root is left as it is, so calling this twice creates one
        // root; sceneID must be in the table.
        if (sd.SceneContentRoot != null)
        {
            return;
        }

        GameObject go = new GameObject(sd.SceneName);
        T scene = go.AddComponent<T>();
        scene.LoadScene();

        sd.SceneContentRoot = scene;

        // Kept inactive after loading.
        scene.SetActive(false);

    }

    public void ShowScene(SceneID sceneID)
    {
        SetNextScene(sceneID);
    }

    /// <summary>
    /// Gets the scene camera.
    /// </summary>
    /// <returns>The scene camera.</returns>
    public Camera GetSceneCamera()
    {
        return Camera.main;
    }

    public Camera GetUICamera()
    {
        // Finds the GameObject named __UICamera and returns the first Camera on it or its
        // children, or null when that object is absent.
        GameObject uiCamera = GameObject.Find("__UICamera");
        if (uiCamera != null)
        {
            return uiCamera.GetComponentInChildren<Camera>();
        }
        return null;
    }
    /// <summary>
    /// Moves the cameras.
    /// </summary>
    /// <param name="pos">Position.</param>
    /// <param name="rotate">Rotate.</param>
    /// <param name="fov">Fov.</param>
    public void MoveCameras(Vector3 pos, Vector3 rotate, float fov)
    {
        // A zero position or rotation means keep the current value, while fov is always applied:
        // MoveCameras(Vector3.zero, new Vector3(30,0,0), 60) only turns the camera and sets fov to
        // 60.
        if (Camera.main == null)
        {
            return;
        }
        if(pos != Vector3.zero)
        {
            Camera.main.transform.position = pos;
        }
        if (rotate != Vector3.zero)
        {
           Camera.main.transform.localEulerAngles = rotate;
        }
        Camera.main.fieldOfView = fov;
       
    }

    /// <summary>
    /// 设置模糊
    /// </summary>
    /// <param name="blur"></param>
    public void SetBlur(bool blur)
    {
        // CurrentScene must be set; a scene without a CameraControl is left alone.
        CameraControl cameraControl = CurrentScene.SceneCameraControl;
        if (cameraControl)
        {
            cameraControl.SetBlur(blur);
        }
    }



    public void RecoverPreScene()
    {
        // Nothing happens until a switch has recorded a previous scene.
        if (_LastSceneID != SceneID.NULL)
        {
            //返回上一个场景
            SetNextScene(_LastSceneID);
        }
        
    }

    public void SetNextScene(SceneID sceneID)
    {
        // Asking for the current scene does nothing, so _LastSceneID is not overwritten by a
        // no-op.
        if (sceneID == _CurrSceneID)
        {
            return;
        }

        _LastSceneID = _CurrSceneID;

        //获取场景资料
        SceneTransitionData sd = GetSceneData(sceneID);
        // Synchronous when the table entry or its preloaded root asks for it; otherwise the
        // coroutine hands the target to Update.
        if (sd.LoadSync || (sd.SceneContentRoot != null && sd.SceneContentRoot.LoadSync))
        {
            SyncLoadScene(sceneID);
        }
        else
        {
            StartCoroutine(SceneTransation(sceneID));
        }


    }

    /// <summary>
    /// Has no yield before its end, so StartCoroutine runs it through at once; it only sets
    /// _NextSceneID for Update, and an ID missing from the table is dropped.
    /// </summary>
    IEnumerator SceneTransation(SceneID id)
    {
        //获取场景资料
        SceneTransitionData sd = GetSceneData(id);

        if (sd == null)
        {
            yield break;
        }

        SceneBase oldScene = GetScene(_CurrSceneID);

        _NextSceneID = id;
    }

    /// <summary>
    /// 切换场景
    /// </summary>
    public void ReloadScene()
    {
        // Reloads the current scene. The current ID is swapped to the previous one so the
        // same-scene guard in SetNextScene passes, and the preloaded root is detached so only the
        // entry's LoadSync picks the path. The previous ID is restored afterwards because
        // SetNextScene overwrote it. With last Initialize and current Main, SetNextScene(Main)
        // runs and last stays Initialize.
        SceneID lastID = _LastSceneID;
        SceneID currentID = _CurrSceneID;
        _CurrSceneID = _LastSceneID;
        SceneTransitionData sd = GetSceneData(currentID);
        if (sd != null)
        {
            _reloadScene = sd.SceneContentRoot;
            sd.SceneContentRoot = null;
        }
        SetNextScene(currentID);
        _LastSceneID = lastID;
    }

    public SceneID NextSceneID
    {
        get
        {
            return _NextSceneID;
        }
    }

    /// <summary>
    /// Returns null when nothing is preloaded or the root is not a T.
    /// </summary>
    public T GetSceneRoot<T>(SceneID sceneID) where T : SceneBase
    {
        SceneTransitionData sData = GetSceneData(sceneID);
        if (sData.SceneContentRoot != null)
        {
            return sData.SceneContentRoot as T;
        }
        return null;
    }

    public SceneBase GetScene(SceneID sceneID)
    {
        return GetSceneRoot<SceneBase>(sceneID);
    }

    /// <summary>
    /// 移除不需要的，除了上个场景和现在的场景 
    /// </summary>
    public void RemoveUnuseScenes()
    {
        // Roots other than those of the previous and current scene get OnDelete and are destroyed
        // at once; the match uses each root's own ID, not the table key.
        for (int i = 0; i < _SceneDatas.Length; i++)
        {
            SceneTransitionData sData = _SceneDatas[i];
            SceneBase sb = sData.SceneContentRoot;
            if (sb != null)
            {
                if (sb.ID != _LastSceneID && sb.ID != _CurrSceneID)
                {
                    sb.OnDelete();
                    DestroyImmediate(sb.gameObject);

                }
            }
        }
    }

    public string BattleSceneMapName { get; set; }

    /// <summary>
    /// Forwards physics steps to the current scene.
    /// </summary>
    void FixedUpdate()
    {
        if (_currentScene)
        {
            _currentScene.FixedRun();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // A pending target with no load in flight starts one.
        if (_NextSceneID != SceneID.NULL)
        {
            if (_AsyncObject == null)
            {
                AsyncLoadScene(_NextSceneID);
            }
        }

        if (_AsyncObject != null)
        {
            if (_AsyncObject.isDone)
            {
                //获取场景资料
                SceneTransitionData sd = GetSceneData(_NextSceneID);
                // A finished load of the target commits only once LoadingOver is true, so outside
                // loading work can hold the switch; a finished load of any other scene, namely a
                // loading scene, is followed by the real target's load.
                if (sd.CurrentSceneID == _LoadedSceneID)
                {
                    if (LoadingOver)
                    {
                        _NextSceneID = SceneID.NULL;
                        _LoadedSceneID = SceneID.NULL;
                        _CurrSceneID = sd.CurrentSceneID;
                        _AsyncObject = null;

                        // AfterSceneLoad runs only for a scene whose data is not all loaded yet.
                        if (CurrentScene != null && !CurrentScene.AllSceneDataLoaded)
                        {
                            CurrentScene.AfterSceneLoad();
                        }
                    }
                }
                else
                {
                    AsyncLoadScene(_NextSceneID);
                }
            }
        }

        // The current scene is ticked every frame, also while a load is pending.
        if (_currentScene != null)
        {
            _currentScene.Run(Time.deltaTime);
        }
    }

    /// <summary>
    /// 获取场景资源
    /// </summary>
    /// <param name="scenID"></param>
    /// <returns></returns>
    public SceneTransitionData GetSceneData(SceneID scenID)
    {
        // Linear search that returns the first matching entry, or null for an ID not in the table.
        for (int i = 0; i < _SceneDatas.Length; i++)
        {
            SceneTransitionData sData = _SceneDatas[i];
            if (sData.CurrentSceneID == scenID)
            {
                return sData;
            }
        }
        return null;
    }

    /// <summary>
    /// 截屏到texture//
    /// </summary>
    public void ScreenShotToToTexture()
    {
        // Adds the ScreenShot component on first use, then flags it to capture; the UI camera must
        // exist.
        var screenshot = GetUICamera().GetComponent<ScreenShot>();
        if (screenshot == null)
        {
           screenshot =  GetUICamera().gameObject.AddComponent<ScreenShot>();
        }
        screenshot.Capture = true;
    }

    /// <summary>
    /// 同步加载场景
    /// </summary>
    /// <param name="id"></param>
    private void SyncLoadScene(SceneID id)
    {
        //获取场景资料
        SceneTransitionData sd = GetSceneData(id);

        if (sd == null)
        {
            return;
        }

        // The old scene's Unload runs before Application.LoadLevel, and any async operation
        // reference is dropped so Update starts nothing.
        SceneBase oldScene = GetScene(_CurrSceneID);

        if (oldScene != null)
        {
            oldScene.Unload();
        }
        _CurrSceneID = id;

        _AsyncObject = null;
        Application.LoadLevel(sd.SceneName);
        _LoadedSceneID = sd.CurrentSceneID;
        _CurrSceneID = id;
    }


    /// <summary>
    /// 异步加载场景
    /// </summary>
    /// <param name="id">Identifier.</param>
    private void AsyncLoadScene(SceneID id)
    {
        //获取场景资料
        SceneTransitionData sd = GetSceneData(id);

        if (sd == null)
        {
            return;
        }

        SceneBase oldScene = GetScene(_CurrSceneID);

        if (oldScene != null)
        {
            oldScene.Unload();
        }


        //这些场景需要加载另外一个loadingScene
        if (sd.LoadingScene != SceneID.NULL && _LoadedSceneID != sd.LoadingScene)
        {
            //不要return，初始化数据后面还会用到，loadingover迟后设置
            LoadingOver = false;
            // Marks loading unfinished and, unless the target is preloaded, loads the loading
            // scene first. That nested call sets _LoadedSceneID to the loading scene, so when
            // Update sees it done it calls back here and takes the else branch for the real
            // target.
            if (sd.SceneContentRoot == null)
            {
                AsyncLoadScene(sd.LoadingScene);
            }
        }
       
        else
        {
            // Additive entries are added to the open scenes and others replace them;
            // _LoadedSceneID then tells Update which load is in flight.
            if (sd.IsAdditive)
            {
                _AsyncObject = Application.LoadLevelAdditiveAsync(sd.SceneName);
            }
            else
            {
                _AsyncObject = Application.LoadLevelAsync(sd.SceneName);
            }

            _LoadedSceneID = sd.CurrentSceneID;
        }
    }

    public string SpecailCameraPath
    {
        get
        {
            // Read-once value: the first read after a set returns the path and clears it, so a
            // second read gives an empty string.
            if (_specailCameraPath != string.Empty)
            {
                string path = _specailCameraPath;
                _specailCameraPath = string.Empty;
                return path;
            }
            else
            {
                return _specailCameraPath;
            }

        }
        set
        {
            _specailCameraPath = value;
        }
    }
}
