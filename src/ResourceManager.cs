/*
 * Manages asset bundles, config and files for the game through one scene-spanning singleton. Load
 * requests are lower-cased and mapped by GetBundlePath to a bundle path plus an asset name.
 * GetAssetbundle then opens the bundle and its dependencies, taking the copy under the persistent
 * data path before the packaged one, and caches them in _SystemBundles. LoadSystemBaseDataAysn
 * must run first, because it reads the dependency manifest that GetAssetbundle relies on, preloads
 * the shared bundles and starts the other managers while reporting progress. Cleanup methods later
 * release bundles that are not shared and report they can be unloaded.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using System.IO;
using System.Text;
using UnityEngine.Networking;
using UnityEngine.UI;
using GalvaTra;
using UnityEngine.Video;
public class ResourceManager : UnityAllSceneSingleton<ResourceManager>
{
    /// <summary>
    /// Progress record read by whoever handles the "LoadingCallBack" broadcast; the three
    /// SetSystemLoadingState variants write to it.
    /// </summary>
    private LoadingProfiler _SystemLoadingState;
    /// <summary>
    /// Set by LoadAsset to the bundle that served the last successful load, so LoadGameObject can
    /// register its clone with that bundle.
    /// </summary>
    private AssetBundleData _TempAssetbundle;
    private ScriptAsset _ScriptList;
    /// <summary>
    /// Guards LoadSystemBaseDataAysn so its full load sequence runs once; later calls only yield.
    /// </summary>
    private bool _DataLoaded;

    private GloablConfig _GlobalConfig = new GloablConfig();
    /// <summary>
    /// Open bundles keyed by their lower-cased relative path, such as a GetBundlePath result; the
    /// shared bundles stay in it until OnTerminate or an explicit unload.
    /// </summary>
    private Dictionary<string, AssetBundleData> _SystemBundles = new Dictionary<string, AssetBundleData>();
    /// <summary>
    /// Maps each bundle name in the manifest to every bundle it depends on, as read by
    /// LoadAssetBundleDependency.
    /// </summary>
    private Dictionary<string, List<string>> _DependencyABManifest = new Dictionary<string, List<string>>();
    private string[] CachedPrefabs = new string[]{};
    /// <summary>
    /// Bundles loaded whole during PreloadData; IsSharedResources matches paths against these names
    /// so RemoveAllUnusedAssetbundles never drops them.
    /// </summary>
    private string[] SharedResources = new string[]{"uilayout.xab","data/config.xab","common/shaders.xab","common/fonts.xab"};
    /// <summary>
    /// When true, IsFileDownloadedFromServer reports every file as downloaded without asking
    /// DownloadService.
    /// </summary>
    public bool IsAllFileDataDownloadFromServer = false;

    /// <summary>
    /// Root of the packaged bundles; GetAssetbundle falls back to it only when no file of the same
    /// relative path exists under WriteablePath.
    /// </summary>
    public string BasePathURL
    {
        get
        {
            return Application.dataPath + "!assets/";
        }
    }

    /// <summary>
    /// Persistent data directory with a trailing slash; files here take priority over packaged
    /// bundles and over bundled text assets in GetFileData and GetFileText.
    /// </summary>
    public string WriteablePath
    {
        get
        {
            return Application.persistentDataPath + "/";
        }
    }

    string getPath(string _fileName) {
        return Application.persistentDataPath + "/" + _fileName;
    }

    public override void OnInit()
    {
        Debug.Log("Base Path:" + BasePathURL);
        Debug.Log("Writeable Path: " + WriteablePath);
    }

    /// <summary>
    /// Unload(true) also destroys objects already loaded from each bundle, so nothing loaded
    /// through this manager stays valid after termination.
    /// </summary>
    public override void OnTerminate()
    {
        foreach (string path in _SystemBundles.Keys)
        {
            _SystemBundles[path].Unload(true);
        }
        _SystemBundles.Clear();
    }

    /// <summary>
    /// The order matters: the dependency manifest must be read before any bundle is fetched with
    /// dependencies, and the shared bundles must be preloaded before the managers that use them
    /// load. Progress goes through SetSystemLoadingState2, which sets an absolute value, so it
    /// reports 0, 1, 2, 4, 5 and finally 20 out of 20.
    /// </summary>
    public IEnumerator LoadSystemBaseDataAysn()
    {
        if(!_DataLoaded)
        {
            Debug.Log("InitializingResource");
            SetSystemLoadingState2(LoadingState.InitializingResource, "", 0,20);
            LoadAssetBundleDependency();
            Debug.Log("LoadAssetBundleDependency");
            // Yields one frame after reading the manifest so the progress update can be shown
            // before preloading starts.
            yield return null;
            yield return StartCoroutine(UnityAllSceneSingleton<ResourceManager>.Instance.PreloadData());
            Debug.Log("PreloadData");
            ConstTable.LoadConstTable();
            Debug.Log("LoadConstTable");
            SetSystemLoadingState2(LoadingState.InitializingResource, "", 4, 20);

            UnityAllSceneSingleton<MaterialManager>.Instance.Load();
            Debug.Log("MaterialManager.Instance.Load");
            Debug.Log("DataManager.Instance.Load()");
            SetSystemLoadingState2(LoadingState.InitializingResource, "", 5, 20);
            UnityAllSceneSingleton<UIManager>.Instance.Load();
            Debug.Log("UIManager.Instance.Load()");
            UnityAllSceneSingleton<CommonConfig>.Instance.Load();
            Debug.Log("CommonConfigManager.Instance.Load()");
            UnityAllSceneSingleton<LuaManager>.Instance.InitStart();
            SetSystemLoadingState2(LoadingState.InitializingResource, "", 20, 20);

            // The data table, dependency manifest and Lua bundles are closed once the managers
            // above have read them; the dependency map was already copied into
            // _DependencyABManifest, so dependency lookups keep working.
            UnloadAllAssetsInAssetBundle(ConstTable.DataTableFolder + ConstTable.PackExtension,true);
            UnloadAllAssetsInAssetBundle(ConstTable.AssetBundleDependency,true);
            UnloadAllAssetsInAssetBundle(ConstTable.LuaFolder + ConstTable.PackExtension,true);
            SetSystemLoadingState(LoadingState.InitializingOK, "");
            _DataLoaded = true;
        }
        yield return null;
    }

    /// <summary>
    /// Returns the first configured platform whose Name equals the SDK's platform string and whose
    /// adsInfo is not empty; a matching name with empty adsInfo is skipped and the search goes on.
    /// The result is null if nothing matches or LoadConfig never built the list.
    /// </summary>
    public AndroidPlatform getCurrentAndroidPlatform(){
        string platform = UnityAllSceneSingleton<SdkManager>.Instance.getPlatform();
        List<AndroidPlatform> plats = UnityAllSceneSingleton<ResourceManager>.Instance.Config.AllAndroidPlatform;
        if(plats != null){
            int i=0;
            for(;i<plats.Count;i++){
                AndroidPlatform plat = plats[i];
                Debug.Log(" List<AndroidPlatform> platform :"+platform);
                Debug.Log(" List<AndroidPlatform> platforms.Name :"+plat.Name);
                if(platform == plat.Name){
                    if(plat.adsInfo.Length>0){
                        return plat;
                    }
                }
            }       
        }else{
            Debug.Log(" List<AndroidPlatform> 为空");
        }
        return null;
    }


    /// <summary>
    /// Picks the iOS or Android ads list and returns the first entry whose name equals the channel,
    /// or null. Both lists are created only when LoadConfig meets an "AdsConfigs" element.
    /// </summary>
    public AdsConfigs getCurrentConfigs(bool isIos,string channel){
        if(isIos){
            foreach(AdsConfigs adsConfigs in Config.IOSAdsConfig){
                if(adsConfigs.name == channel){
                    return adsConfigs;
                }
            }
        }else{    
            foreach(AdsConfigs adsConfigs in Config.AndroidAdsConfig){
                Debug.Log("----------------adsConfigs.name: "+adsConfigs.name);
                Debug.Log("----------------adsConfigs.channel: "+channel);
                if(adsConfigs.name == channel){
                    return adsConfigs;
                }
            }
        }
        return null;
    }



    public GloablConfig Config
    {
        get
        {
            return _GlobalConfig;
        }
    }
    
    /// <summary>
    /// Reads each top-level XML element by tag, so element order does not matter. A repeated tag
    /// overwrites or rebuilds what the previous one set. Ads are initialised through the SDK only
    /// after the whole document has been parsed, so initAds sees the final ads lists.
    /// </summary>
    public void LoadConfig(byte[] data)
    {
        SecurityElement element = MiniXmlParser.Instance.ParseXml(data);
        for (int i = 0; i < element.Children.Count; i++)
        {
            SecurityElement sub = (SecurityElement)element.Children[i];           
            if (sub.Tag == "DownloadAndroid")
            {
                // The platform list is replaced, not appended to, so each "DownloadAndroid"
                // element starts a fresh list.
                _GlobalConfig.AllAndroidPlatform = new List<AndroidPlatform>();
                _GlobalConfig.BaseHttpURL = sub.Attribute("BaseUrl");
                _GlobalConfig.ServerVersionFileURL = sub.Attribute("ServerVersionFileURL");
                _GlobalConfig.chargeURL = sub.Attribute("chargeURL");
                for (int j = 0; j < sub.Children.Count; ++j)
                {
                    SecurityElement Ele = (SecurityElement)sub.Children[j];  
                    if(Ele.Tag == "platform"){
                        AndroidPlatform plat = new AndroidPlatform();
                        plat.Name = Ele.Attribute("Name");
                        plat.AppID = Ele.Attribute("AppID");
                        plat.adsInfo = Ele.Attribute("AdsInfo");
                        _GlobalConfig.AllAndroidPlatform.Add(plat);
                    }
                }
                // The version path and file name are appended after the attribute is read, so the
                // stored value is the full version file URL and not the bare attribute.
                _GlobalConfig.ServerVersionFileURL += ConstTable.VersionFilePath() + ConstTable.VersionFile;
            }
            if (sub.Tag == "DownloadIOS")
            {
               
            }
            if(sub.Tag =="Gateway")
            {
                _GlobalConfig.GatewayIP = sub.Attribute("ip");
                // The port goes through ConfigTool for conversion to int; the IP stays the raw
                // attribute string.
                _GlobalConfig.GatewayPort = ConfigTool.GetAttribute<int>(sub, "port");
            }
            if(sub.Tag =="AdsConfigs")
            {
                // Both lists are created together even if only one of the "Android" or "IOS"
                // children is present, so getCurrentConfigs finds an empty list rather than null
                // for the missing side.
                _GlobalConfig.AndroidAdsConfig = new List<AdsConfigs>();
                _GlobalConfig.IOSAdsConfig = new List<AdsConfigs>();
                for (int j = 0; j < sub.Children.Count; ++j)
                {
                    SecurityElement Ele = (SecurityElement)sub.Children[j];  
                    if(Ele.Tag == "Android"){
                         parseAdsConfigs(Ele,_GlobalConfig.AndroidAdsConfig);
                    }
                    if(Ele.Tag == "IOS"){
                         parseAdsConfigs(Ele,_GlobalConfig.IOSAdsConfig);
                    }
                }
            }
        }
        UnityAllSceneSingleton<SdkManager>.Instance.initAds();
        Util.Log("BaseHttpURL " + _GlobalConfig.BaseHttpURL + " ServerVersionFileURL " + _GlobalConfig.ServerVersionFileURL + " AppDownloadURL " + _GlobalConfig.AppDownloadURL);
    }

    /// <summary>
    /// Every child becomes one AdsConfigs entry whatever its tag, with its attributes copied as
    /// strings; null input or no children leaves the list unchanged.
    /// </summary>
    private void parseAdsConfigs(SecurityElement element,List<AdsConfigs> list){
        if(element == null || element.Children == null){
            return;
        }
        for (int j = 0; j < element.Children.Count; ++j)
        {
            SecurityElement Ele = (SecurityElement)element.Children[j];  
            AdsConfigs ads = new AdsConfigs();
            ads.name = Ele.Attribute("name");
            ads.id = Ele.Attribute("id");
            ads.bannelId = Ele.Attribute("bannelId");
            ads.insertId = Ele.Attribute("insertId");
            ads.videoId = Ele.Attribute("videoId");
            list.Add(ads);
        }
    }

    /// <summary>
    /// Checks run in order, so a path that contains both "Effects/" and the atlas folder is classed
    /// as an effect. Matching is case-sensitive substring search anywhere in the path.
    /// </summary>
    public GameObjectType GetGameObjectTypeByPath(string path)
    {
        if (path.IndexOf("Effects/") != -1 || path.IndexOf("Effects_") != -1)
        {
            return GameObjectType.GOT_Effect;
        }

        if (path.IndexOf(ConstTable.UIAtlasFolder) != -1)
        {
            return GameObjectType.GOT_SpriteList;
        }

        if (path.IndexOf("2D/Gui/") != -1)
        {
            return GameObjectType.GOT_UI;
        }

        return GameObjectType.GOT_Normal;
    }

    private void LoadAssetBundleDependency()
    {
        // checkDependency is false because the dependency map is still empty at this point. The
        // lower-cased path maps to the "dependency" bundle and the fixed asset name
        // "assetbundlemanifest" in GetBundlePath.
        AssetBundleManifest dependency = LoadAsset<AssetBundleManifest>("dependency/AssetBundleManifest",false);
        if (dependency == null)
        {
            return;
        }
        // A missing manifest leaves the earlier empty map in place, and every later lookup then
        // returns no dependencies.
        _DependencyABManifest = new Dictionary<string, List<string>>();
        string[] assetbundles = dependency.GetAllAssetBundles();
        for (int i = 0; i < assetbundles.Length; i++)
        {
            string[] depends = dependency.GetAllDependencies(assetbundles[i]);
            // Dictionary.Add throws on a duplicate key, so each bundle name from the manifest must
            // be unique.
            _DependencyABManifest.Add(assetbundles[i], HelperTool.ArrayToList<string>(depends));
        }
    }

    /// <summary>
    /// Returns null both when the map is missing and when the bundle has no entry; callers treat
    /// either as "no dependencies".
    /// </summary>
    private List<string> GetAssetBundleDependency(string assetbundle)
    {
        if (_DependencyABManifest == null)
            return null;

        if (!_DependencyABManifest.ContainsKey(assetbundle))
            return null;

        return _DependencyABManifest[assetbundle];
    }

    public IEnumerator PreloadData()
    {
        // One shared bundle is loaded per frame, yielding between them so loading progress can
        // update.
        for (int i = 0; i < SharedResources.Length; i++)
        {
            LoadAllAssetsInAssetBundle(SharedResources[i]);
            yield return null;
        }
        SetSystemLoadingState2(LoadingState.InitializingResource, "", 1,20);
        // Prefabs listed here are cached through MemoryDataManager; with the empty array set above
        // this loop does nothing.
        for (int i = 0; i < CachedPrefabs.Length; i++)
        {
            MemoryDataManager.Instance.CacheGameObject(CachedPrefabs[i]);
            yield return null;
        }
        
        SetSystemLoadingState2(LoadingState.InitializingResource, "", 2, 20);
    }

    /// <summary>
    /// Adds thisSize to the running total; use it for incremental progress. A maxSize of 0 keeps
    /// the previous maximum.
    /// </summary>
    public void SetSystemLoadingState(LoadingState state, string filename = "",uint thisSize = 0,uint maxSize = 0)
    {
        _SystemLoadingState.state = state;
        _SystemLoadingState.filename = filename;
        _SystemLoadingState.currentSize += thisSize;
        if(maxSize != 0)
            _SystemLoadingState.maxSize = maxSize;
        Messenger.Broadcast("LoadingCallBack");
    }

    /// <summary>
    /// Sets the total to thisSize outright; LoadSystemBaseDataAysn uses this for its fixed
    /// checkpoints out of 20.
    /// </summary>
    public void SetSystemLoadingState2(LoadingState state, string filename = "", uint thisSize = 0, uint maxSize = 0)
    {
        _SystemLoadingState.state = state;
        _SystemLoadingState.filename = filename;
        _SystemLoadingState.currentSize = thisSize;
        if (maxSize != 0)
            _SystemLoadingState.maxSize = maxSize;
        Messenger.Broadcast("LoadingCallBack");
    }

    /// <summary>
    /// Subtracts thisSize from the running total; currentSize is compared only against maxSize, so
    /// callers must keep the subtraction within what was added.
    /// </summary>
    public void SetSystemLoadingState3(LoadingState state, string filename = "", uint thisSize = 0, uint maxSize = 0)
    {
        _SystemLoadingState.state = state;
        _SystemLoadingState.filename = filename;
        _SystemLoadingState.currentSize -= thisSize;
        if (maxSize != 0)
            _SystemLoadingState.maxSize = maxSize;
        Messenger.Broadcast("LoadingCallBack");
    }

    public LoadingProfiler SystemLoadingState
    {
        get
        {
            return _SystemLoadingState;
        }
        set
        {
        }
    }

    /// <summary>
    /// The global flag wins; otherwise DownloadService decides, and false is returned when no
    /// DownloadService instance exists.
    /// </summary>
    public bool IsFileDownloadedFromServer(string filename)
    {
        if(IsAllFileDataDownloadFromServer)
            return true;

        if (DownloadService.Instance)
        {
            return DownloadService.Instance.IsFileDownloadedFromServer(filename);
        }
        return false;
    }

    /// <summary>
    /// Any path containing "common/" counts as shared, and so does any path containing one of the
    /// SharedResources names as a substring.
    /// </summary>
    public bool IsSharedResources(string path)
    {
        if (path.IndexOf("common/") != -1)
        {
            return true;
        }
        for (int i = 0; i < SharedResources.Length; i++)
        {
            if (path.IndexOf(SharedResources[i]) != -1)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Sprites are addressed relative to the UI atlas folder, so the atlas branch of GetBundlePath
    /// picks the bundle from the folder part of objectPath.
    /// </summary>
    public Sprite LoadSprite(string objectPath)
    {
        return LoadAsset<Sprite>(ConstTable.UIAtlasFolder + "/" + objectPath);
    }

    /// <summary>
    /// Runs _GetTexture on this component, so the coroutine stops if this object is disabled or
    /// destroyed.
    /// </summary>
    public void LoadSpriteFromNet(string url, string fileName, RawImage image, bool autoDown)
    {
        StartCoroutine(_GetTexture(url, fileName, image, autoDown));
    }

    public Texture2D LoadTextureSprite(string objectPath)
    {
        Sprite s =  LoadAsset<Sprite>(ConstTable.UIAtlasFolder + "/" + objectPath);
        if(s != null)
            return s.texture;
        return null;
    }

    /// <summary>
    /// Only the persistent data path is checked; nothing is downloaded and the image is left
    /// unchanged when the file is absent.
    /// </summary>
    public void LoadTextureLocal(string fileName,RawImage image){
        Texture2D texture = getLocalTexture(fileName);
        if(texture != null && image != null)
            image.texture = texture;
    }

    public VideoClip LoadVideoClip(string fileName){
        return LoadAsset<VideoClip>(fileName);
    }

    /// <summary>
    /// A file already saved under fileName in the persistent data path wins over the network. The
    /// download URL is url followed by fileName, and the same fileName is the cache key when
    /// autoDown saves the result.
    /// </summary>
    IEnumerator _GetTexture(string url, string fileName,RawImage image, bool autoDown)
    {
        Texture2D texture = getLocalTexture(fileName);
        if (texture != null)
        {
            image.texture = texture;
        }
        else
        {
            UnityWebRequest uwr = new UnityWebRequest(url + fileName);
            DownloadHandlerTexture downloadTexture = new DownloadHandlerTexture(true);
            uwr.downloadHandler = downloadTexture;
            // The request has no explicit method, so Unity's default for a new UnityWebRequest
            // applies.
            yield return uwr.Send();
            if (!uwr.isError && image != null)
            {
                Texture2D netTexture = downloadTexture.texture;
                image.texture = netTexture;

                if (autoDown) {
                    writeTextureTofile(netTexture, fileName);
                }
                // After a successful download, unused non-shared bundles are also released through
                // RemoveAllUnusedAssetbundles.
                RemoveAllUnusedAssetbundles();
            }
            uwr.Dispose();
        }
    }

    /// <summary>
    /// path is relative to the persistent data path; the whole file is read into memory and decoded
    /// with Texture2D.LoadImage, which accepts PNG or JPG bytes.
    /// </summary>
    Texture2D getLocalTexture(string path)
    {
        path = getPath(path);
        if (File.Exists(path) == false)
        {
			return null;
		}
		FileStream files = new FileStream (path, FileMode.Open, FileAccess.Read);
		files.Seek (0, SeekOrigin.Begin);
		byte[] buffer = new byte[files.Length];	
		files.Read (buffer, 0, (int)files.Length);
		files.Close ();
		files.Dispose ();//释放资源
		files = null;
		Texture2D t = new Texture2D (1137, 640);
		t.LoadImage (buffer);
        return t;
    }

    /// <summary>
    /// The texture is always stored as JPG bytes whatever fileName's extension, and missing parent
    /// directories are created first so WriteAllBytes does not fail.
    /// </summary>
    void writeTextureTofile(Texture2D texture,string fileName)
    {
        string path = getPath(fileName);
        string dirPath = Path.GetDirectoryName(path);
        if(!Directory.Exists(dirPath)){
            Directory.CreateDirectory(dirPath);
        }
        byte[] bytes = texture.EncodeToJPG();
        File.WriteAllBytes(path, bytes);
    }
    
    /// <summary>
    /// Loads the prefab through LoadAsset, clones it and strips Unity's "(Clone)" suffix. UI and
    /// "Initialize" prefabs get their CanvasScaler tuned to the screen, while other prefabs get
    /// position and rotation.
    /// </summary>
    public GameObject LoadGameObject(string objectPath, Vector3 position = new Vector3(),Quaternion rotation = new Quaternion())
    {
        GameObject clone = null;
        // Cleared first so a failed load cannot attach the clone to the bundle from an earlier
        // call.
        _TempAssetbundle = null;

        UnityEngine.Object NewObject = LoadAsset<UnityEngine.Object>(objectPath);
        if (NewObject != null)
        {
            clone = GameObject.Instantiate(NewObject) as GameObject;
        }
        
        if (clone != null && clone.name.IndexOf("(Clone)") != -1)
        {
            // Drops the last 7 characters, the length of "(Clone)", which Instantiate appends to
            // the end of the name.
            clone.name = clone.name.Substring(0, clone.name.Length - 7);
        }
        
        if (_TempAssetbundle != null)
        {
            _TempAssetbundle.AddRelatedGameObjects(clone);
        }

        // This test uses the caller's original casing, unlike LoadAsset, which lower-cases the
        // path.
        if (objectPath.StartsWith("2D/Gui") || objectPath.StartsWith("Initialize")) 
        {
            if(clone == null){
                UnityAllSceneSingleton<DebugInfo>.Instance.Log("GameObject can not find "+objectPath, DebugInfo.LogLevel.Error);
                return null;
            }
            CanvasScaler cs = clone.transform.GetComponent<CanvasScaler>();
            if (cs!=null)
            {
                // A match value of 1 makes the canvas scale with screen height.
                cs.matchWidthOrHeight = 1;
                cs.screenMatchMode = CanvasScaler.ScreenMatchMode.MatchWidthOrHeight;
                cs.referenceResolution = new Vector2(1136f, 640f);
                // Width and height are taken as the longer and shorter screen sides, so the ratio
                // is the same in portrait and landscape.
                int width = Screen.height > Screen.width ? Screen.height : Screen.width;
                int height = Screen.height > Screen.width ? Screen.width : Screen.height;
                float scaleRatio = height * 1.0f / width;
                // A 4:3 screen such as 1024x768 gives 768/1024 = 0.75, which falls in the band, so
                // it switches to a 1024x768 reference; a 1920x1080 screen gives 0.5625 and keeps
                // 1136x640.
                if (scaleRatio > 0.74f && scaleRatio < 0.76f)
                {
                    cs.referenceResolution = new Vector2(1024f, 768f);
                }
            }
        }
        else if (clone != null)
        {
            // The zero vector and the default Quaternion mean "not given", so a caller cannot
            // deliberately place an object at the origin with a zero rotation through these
            // arguments.
            if (position != new Vector3())
            {
                clone.transform.position = position;
            }

            if (rotation.eulerAngles != ConstTable.ZeroQuaternion.eulerAngles)
            {
                clone.transform.rotation = rotation;
            }
        }
         
        return clone;
    }

    public T GetAsset<T>(string objectPath, bool cached = true) 
        where T: UnityEngine.Object
    {
        return LoadAsset<T>(objectPath);
    }

    /// <summary>
    /// An empty prefab name yields a new empty GameObject. A cached request goes through
    /// MemoryDataManager, and an uncached one loads a fresh clone. With a parent, the child is
    /// reparented through HelperTool.ChangeParentAtOrigin using the same position and rotation.
    /// </summary>
    public GameObject GetGameObject(GameObject parentObj, string prefab, bool cached, Vector3 position,Quaternion rotation)
    {
       
        GameObject child = null;
        if (prefab != string.Empty)
        {
            if (cached)
            {
                child = MemoryDataManager.Instance.LoadGameObject(prefab, position, rotation, GameObjectType.GOT_NULL);
            }
            else
            {
                child = LoadGameObject(prefab, position, rotation);
            }
        }
        else
        {
            child = new GameObject();         
        }
        if (parentObj != null)
        {
            HelperTool.ChangeParentAtOrigin(child, parentObj, position, rotation);

            return child;
        }
        else
        {
            return child;
        }
    }

    public GameObject GetGameObject(GameObject parentObj = null, string prefab = "", bool cached = true)
    {
        return GetGameObject(parentObj, prefab, cached, new Vector3(),new Quaternion());
    }

    /// <summary>
    /// MemoryDataManager gets the object first and returns true if it keeps it. Otherwise the
    /// object is deactivated at once and destroyed, since Destroy only takes effect at the end of
    /// the frame.
    /// </summary>
    public static void UnloadGameObject(GameObject ga)
    {
        if (ga == null)
            return;
        bool isCached = false;
        if (UnityAllSceneSingleton<MemoryDataManager>.Instance != null)
        {
            isCached = UnityAllSceneSingleton<MemoryDataManager>.Instance.UnloadGameObject(ga);
        }
        if (!isCached)
        {
			ga.SetActive(false);
			UnityEngine.Object.Destroy(ga);
        }
    }

    /// <summary>
    /// The path is lower-cased, split into bundle and asset name by GetBundlePath, and the bundle
    /// is opened with its dependencies. The asset is read only from the first array entry, which is
    /// the requested bundle; the rest are just opened. A successful load records that bundle in
    /// _TempAssetbundle.
    /// </summary>
    public T LoadAsset<T>(string objectPath, bool checkDependency = true) where T : UnityEngine.Object
    {
        objectPath = objectPath.ToLower();
        string filePathInBundle = string.Empty;
		string assetbundlePath = GetBundlePath(objectPath,ref filePathInBundle);
        UnityAllSceneSingleton<DebugInfo>.Instance.Log("assetbundlePath:" + assetbundlePath + " filePathInBundle:" + filePathInBundle + " CurrentBundleCount:" + _SystemBundles.Count, DebugInfo.LogLevel.Normal);
        AssetBundleData[] bundlesArray = GetAssetbundle(assetbundlePath, checkDependency);

        T mObject = default(T);
        if (bundlesArray!=null && bundlesArray.Length > 0)
        {
            mObject = bundlesArray[0].LoadAsset<T>(filePathInBundle);
            if (mObject == null)
            {
                UnityAllSceneSingleton<DebugInfo>.Instance.Log("can not load asset from assetbundle " + filePathInBundle, DebugInfo.LogLevel.Error);
                return null;
            }
            _TempAssetbundle = bundlesArray[0];
        }
        return mObject;
    }

    public AssetBundleData GetAssetBundleData(string relativePath)
    {
        if (_SystemBundles.ContainsKey(relativePath))
        {
            return _SystemBundles[relativePath];
        }
        return null;
    }

    /// <summary>
    /// The path is lower-cased to match the cache keys. The entry is removed from the cache even
    /// when no bundle was open, so the next request opens it again.
    /// </summary>
    public void UnloadAllAssetsInAssetBundle(string relativePath,bool clearAll = true)
    {
        relativePath = relativePath.ToLower();
        AssetBundleData data = GetAssetBundleData(relativePath);
        if (data != null)
        {
            data.Unload(clearAll);
        }
        _SystemBundles.Remove(relativePath);
    }

    public void LoadAllAssetsInAssetBundle(string assetbundlePath)
    {
        assetbundlePath = assetbundlePath.ToLower();
        AssetBundleData[] assetsBundles = GetAssetbundle(assetbundlePath);
        if (assetsBundles != null && assetsBundles.Length > 0)
        {
            assetsBundles[0].LoadAll();
        }
    }

    /// <summary>
    /// A cached entry is returned unchanged even when fullPath differs, so a file that appears in
    /// the persistent path later is not picked up until the entry is removed.
    /// </summary>
    private AssetBundleData GetOrCreateAssetbundle(string relativePath, string fullPath)
    {
        if (_SystemBundles.ContainsKey(relativePath))
        {
            return _SystemBundles[relativePath];
        }
        AssetBundleData data = new AssetBundleData(fullPath);       
        _SystemBundles.Add(relativePath, data);
        return data;
    }

    /// <summary>
    /// Returns the requested bundle first, followed by the bundles it depends on, which are marked
    /// as base dependencies. Dependencies are fetched with checkDependency false because the
    /// manifest map already lists indirect dependencies, so each is opened once and not expanded
    /// again. An empty path returns null.
    /// </summary>
    public AssetBundleData[] GetAssetbundle(string relativePath,bool checkDependency = true)
    {
        if (relativePath == string.Empty)
            return null;
        List<AssetBundleData> allBundles = new List<AssetBundleData>();
        // The copy in the persistent data path is preferred; the packaged copy is used only when
        // that file is missing.
        string abFullPath = WriteablePath + relativePath;
        if (!File.Exists(abFullPath))
        {
            abFullPath = BasePathURL + relativePath;
        }
        AssetBundleData data = GetOrCreateAssetbundle(relativePath, abFullPath);
        if (data == null)
        {
            StringBuilder msg = new StringBuilder().Append("can not GetAssetbundle relativePath:").Append(relativePath).Append(" totalFullPath:").Append(abFullPath);
            UnityAllSceneSingleton<DebugInfo>.Instance.Log(msg.ToString(), DebugInfo.LogLevel.Normal);
            return null;
        }
        allBundles.Add(data);
        List<string> dependencies = GetAssetBundleDependency(relativePath);
        if (checkDependency && dependencies != null)
        {
            for (int i = 0; i < dependencies.Count; i++)
            {
                AssetBundleData[] DepAssetbundles = GetAssetbundle(dependencies[i], false);
                for (int j = 0; j < DepAssetbundles.Length; j++)
                {
                    allBundles.Add(DepAssetbundles[j]);
                    DepAssetbundles[j].IsBaseDependicy = true;
                }
            }
        }
        return allBundles.ToArray();
    }

    public bool IsFileExist(string filename)
    {
        return File.Exists(filename);
    }

    /// <summary>
    /// The script asset is loaded and sorted once, on first use, then reused. Paths without the
    /// "Lua/" prefix get it added, so "ui/main" and "Lua/ui/main" find the same script.
    /// </summary>
    public byte[] GetLuaScriptFileData(string path)
    {
        if (_ScriptList == null)
        {
            _ScriptList = LoadAsset<ScriptAsset>("Scripts.asset");
            _ScriptList.Sort();
        }
        if (path.StartsWith("Lua/") == false)
        {
            path = "Lua/" + path;
        }
        return _ScriptList.GetScript(path);
    }

    /// <summary>
    /// A file of that relative path under the persistent data path is returned as raw bytes;
    /// otherwise the path is loaded as a TextAsset from its bundle, and null is returned if that
    /// fails.
    /// </summary>
    public byte[] GetFileData(string path)
    {
        string absolutePath = WriteablePath + path;
        byte[] bytes = null;
        if (IsFileExist(absolutePath))
        {
            FileStream fs = new FileStream(absolutePath, FileMode.Open);
            if(fs == null)
            {
                return null;
            }
            BinaryReader binaryReader = new BinaryReader(fs);
            if(binaryReader == null)
            {
                return null;
            }
            bytes = binaryReader.ReadBytes((int)fs.Length);
            
            fs.Close();
        }
        else
        {
            TextAsset asset = LoadAsset<TextAsset>(path);
            if (asset == null)
            {
                return null;
            }
            bytes = asset.bytes;
        }
        return bytes;
    }

    /// <summary>
    /// Works like GetFileData but decodes the file as UTF-8. With onlyInWritablePath set, the
    /// existence check and the bundle fallback are both skipped, so the file is always read from
    /// the persistent data path.
    /// </summary>
    public string GetFileText(string path,bool onlyInWritablePath = false)
    {
        string absolutePath = WriteablePath + path;
        string content = string.Empty;
        if (onlyInWritablePath || IsFileExist(absolutePath))
        {
            FileStream fs = new FileStream(absolutePath, FileMode.Open);
            if (fs == null)
            {
                return null;
            }
            BinaryReader binaryReader = new BinaryReader(fs);
            if (binaryReader == null)
            {
                return null;
            }
            byte[] bytes = binaryReader.ReadBytes((int)fs.Length);

            fs.Close();
            content = Encoding.UTF8.GetString(bytes);
        }
        else
        {
            TextAsset asset = LoadAsset<TextAsset>(path);
            if (asset == null)
            {
                return null;
            }
            content = asset.text;
        }
        return content;
    }

    /// <summary>
    /// Callers pass a path already lower-cased by LoadAsset or LoadAllAssetsInAssetBundle. The
    /// bundle is usually the folder part of the path plus PackExtension, and the asset name is
    /// AssetBundleNamePrefix plus the full path. For example, "prefabs/hero/knight" gives bundle
    /// "prefabs/hero" plus PackExtension and asset AssetBundleNamePrefix plus
    /// "prefabs/hero/knight".
    /// </summary>
    public string GetBundlePath(string objectPath,ref string filePathInBundle)
    {
        filePathInBundle = string.Empty;
        StringBuilder sbBundle = new StringBuilder();
        StringBuilder sbObject = new StringBuilder();
        
        // Every Lua path maps to the single Lua folder bundle and one fixed asset inside it,
        // whatever the rest of the path is.
        if (objectPath.StartsWith(ConstTable.LuaFolder))
        {
            sbObject.Append(ConstTable.LuaFolder);
            sbObject.Append(ConstTable.AssetExtension);
            sbBundle.Append(ConstTable.LuaFolder);
        }
        else if (objectPath.StartsWith(ConstTable.DataFolder))
        {
            sbObject.Append(ConstTable.AssetBundleNamePrefix);
            sbObject.Append(objectPath);
            sbBundle.Append(objectPath.Substring(0,objectPath.LastIndexOf('/')));
        }
        else if (objectPath.StartsWith(ConstTable.UIAtlasFolder))
        {
            sbObject.Append(ConstTable.AssetBundleNamePrefix);
            sbObject.Append(objectPath);
            sbBundle.Append(objectPath.Substring(0, objectPath.LastIndexOf('/')));
        }
        else if (objectPath.StartsWith("sounds"))
        {
            sbObject.Append(ConstTable.AssetBundleNamePrefix);
            sbObject.Append(objectPath);
            sbBundle.Append(objectPath.Substring(0, objectPath.LastIndexOf('/')));
        }
        else if (objectPath.StartsWith("mp3"))
        {
            sbObject.Append(ConstTable.AssetBundleNamePrefix);
            sbObject.Append(objectPath);
            sbBundle.Append(objectPath.Substring(0, objectPath.LastIndexOf('/')));
        }
        else if (objectPath.StartsWith("dependency"))
        {
            // The manifest asset name is fixed, so any file name after "dependency/" is ignored.
            sbObject.Append("assetbundlemanifest");
            sbBundle.Append(objectPath.Substring(0, objectPath.LastIndexOf('/')));
        }
        else if (objectPath.StartsWith("prefabs"))
        {
            sbObject.Append(ConstTable.AssetBundleNamePrefix);
            sbObject.Append(objectPath);
            sbBundle.Append(objectPath.Substring(0, objectPath.LastIndexOf('/')));
        }
        else if (objectPath.StartsWith("2d/gui"))
        {
            sbObject.Append(ConstTable.AssetBundleNamePrefix);
            sbObject.Append(ConstTable.UILayoutFolder);
            // Substring(6) drops the six characters of "2d/gui", so "2d/gui/login" becomes the UI
            // layout folder followed by "/login" in a single layout bundle.
            sbObject.Append(objectPath.Substring(6));
            sbBundle.Append(ConstTable.UILayoutFolder);
        }
        else
        {
            sbObject.Append(ConstTable.AssetBundleNamePrefix);
            sbObject.Append(objectPath);

            int idx = objectPath.LastIndexOf('/');
            // A path without a slash gets no folder part, so its bundle path is PackExtension
            // alone.
            if (idx != -1)
            {
                sbBundle.Append(objectPath.Substring(0, objectPath.LastIndexOf('/')));
            }
        }

        filePathInBundle = sbObject.ToString();       

        sbBundle.Append(ConstTable.PackExtension);

        return sbBundle.ToString();
    }

    /// <summary>
    /// Reads the layout's image config from UIManager, keyed by child path under prefab, where an
    /// empty key means the prefab itself. Missing children are skipped.
    /// </summary>
    public void LoadUIImages(string name, Transform prefab)
    {
        Dictionary<string, ImageNode> layoutImages = UnityAllSceneSingleton<UIManager>.Instance.GetUIConfig(name);
        if (layoutImages == null)
            return;
        Transform child = null;
        foreach (KeyValuePair<string, ImageNode> pair in layoutImages)
        {
            child = null;
            if (pair.Key == string.Empty)
            {
                child = prefab.transform;
            }
            else
            {
                child = prefab.Find(pair.Key);
            }
            if (child == null)
                continue;
            if (pair.Value.imgPath != string.Empty)
            {
                Image image = child.GetComponent<Image>();
                if (image)
                {
                    // Only empty Image sprites are filled, so a sprite already set on the prefab
                    // is kept.
                    if (image.sprite == null)
                    {
                        image.sprite = UnityAllSceneSingleton<ResourceManager>.Instance.LoadSprite(pair.Value.imgPath);
                    }
                }
            }

            if (pair.Value.disabledSprite != string.Empty ||
                pair.Value.highlightedSprite != string.Empty ||
                pair.Value.pressedSprite != string.Empty)
            {
                Button button = child.GetComponent<Button>();
                if (button != null)
                {
                    // A fresh SpriteState replaces the button's whole state, so any state not
                    // named in the config becomes null rather than keeping the prefab's value.
                    SpriteState ss = new SpriteState();
                    if (pair.Value.disabledSprite != string.Empty)
                    {
                        ss.disabledSprite = UnityAllSceneSingleton<ResourceManager>.Instance.LoadSprite(pair.Value.disabledSprite);
                    }
                    if (pair.Value.highlightedSprite != string.Empty)
                    {
                        ss.highlightedSprite = UnityAllSceneSingleton<ResourceManager>.Instance.LoadSprite(pair.Value.highlightedSprite);
                    }
                    if (pair.Value.pressedSprite != string.Empty)
                    {
                        ss.pressedSprite = UnityAllSceneSingleton<ResourceManager>.Instance.LoadSprite(pair.Value.pressedSprite);
                    }
                    button.spriteState = ss;
                }
            }
        }
    }

    /// <summary>
    /// Unloads unused engine assets and then forces a managed garbage collection; both are costly,
    /// so it is meant for load points rather than every frame.
    /// </summary>
    public void MemoryCollect()
    {
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    public void RemoveAllUnusedAssetbundles()
    {
        // Cannon materials are cleaned before the bundle scan; the rest of the method only touches
        // non-shared bundles.
        UnityAllSceneSingleton<MaterialManager>.Instance.CleanCannonMaterials();
        // Keys are gathered first and removed afterwards because changing a Dictionary while
        // enumerating it throws.
        List<string> removeList = new List<string>();
        foreach (KeyValuePair<string, AssetBundleData> pair in _SystemBundles)
        {
            string key = pair.Key;
            if (!IsSharedResources(pair.Key))
            {
                AssetBundleData assetbundle = pair.Value;
                if (assetbundle != null && assetbundle.CanBeUnload())
                {
                    removeList.Add(key);
                }
            }
        }

        for (int k = 0; k < removeList.Count; k++)
        {
            // Unload(false) closes the bundle but keeps objects already loaded from it alive.
            _SystemBundles[removeList[k]].Unload(false);
            _SystemBundles.Remove(removeList[k]);
        }
        // Records the current fixed time as the last touch event time on TouchDispatcher.
        UnityAllSceneSingleton<TouchDispatcher>.Instance.LastTouchEventTime = Time.fixedTime;
    }


    /// <summary>
    /// Releases in order: unused scenes, unused cached game objects, then unloadable non-shared
    /// bundles, and finally engine assets and managed memory through MemoryCollect.
    /// </summary>
    public void RemoveAllUnusedAssets()
    {
        UnityAllSceneSingleton<ScenesManager>.Instance.RemoveUnuseScenes();
        UnityAllSceneSingleton<MemoryDataManager>.Instance.RemoveAllUnUsedGameObjects(true);
        RemoveAllUnusedAssetbundles();
        MemoryCollect();
    }
}
