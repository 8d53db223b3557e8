/*
 * Bridges game code, including callers that pass Lua tables and functions, to Android native code
 * through static calls on the Java class named ConstTable.PackName plus ".AndroidAPI", and sends
 * analytics events to a second class named with the TalkDataManger suffix. Login, pay, restore and
 * rewarded-video requests store a single Lua function and table. The matching callback method,
 * named to the Java side together with this GameObject's name, calls it once and clears it, so a
 * newer request replaces any callback still pending. Ad calls go to UnityAdsManager when
 * isUnityAds is set and to the Java class otherwise, and ad setup reads per-platform settings from
 * ResourceManager.
 */
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using GalvaTra;

public class SdkManager : UnityAllSceneSingleton<SdkManager>
{
    public static long currentTime;
    public class UserInfo {
        public long uid;
        public string userName;
        public int coin;
        public int level;
        public int vip;
        public int exp;
        public int strength;
    }
    /// <summary>
    /// Suffix appended to ConstTable.PackName to form the analytics Java class name, hence the
    /// leading dot.
    /// </summary>
    public static readonly string TalkDataManger =  ".TalkDataManager";
    /// <summary>
    /// One slot shared by every callback-style request; the last request before a callback decides
    /// what that callback calls.
    /// </summary>
    private LuaFunction luaFunction;
    private LuaTable self;
    /// <summary>
    /// Private and starts false; chooses UnityAdsManager over the Java bridge for banner,
    /// interstitial and video ads.
    /// </summary>
    private bool isUnityAds;

    private bool testMode = true;

    public void doAction(string info)
    {
    }

    public void initUserInfo(long uid, string userName, int coin, int level, int vip, int exp, int strength)
    {
        UserInfo user = new UserInfo();
        user.coin = coin;
        user.uid = uid;
        user.userName = userName;
        user.level = level;
        user.vip = vip;
        user.exp = exp;
        user.strength = strength;
    }
    
    /// <summary>
    /// 是否有广告
    /// </summary>
    /// <returns></returns>
   public bool hasAds()
    {
        // True only when the platform string returned by Java equals a configured platform's Name
        // and that platform has non-empty adsInfo.
        string platform = getPlatform();
        List<AndroidPlatform> allAndroidPlatform = ResourceManager.Instance.Config.AllAndroidPlatform;
        for(int i =0;i<allAndroidPlatform.Count;i++)
        {
            AndroidPlatform android = allAndroidPlatform[i];
            if (platform == android.Name && android.adsInfo.Length>0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 获取平台渠道
    /// </summary>
    /// <returns></returns>
    public string getPlatform()
    {
        using AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
        // The using declaration disposes the Java class handle when the method returns.
        return jc.CallStatic<string>("GetPlatform");
    }

    // Use this for initialization
    public void initAds()
    {
        // Without a platform entry for this build, ads are not set up.
        AndroidPlatform platformInfo = ResourceManager.Instance.getCurrentAndroidPlatform();

        if(platformInfo == null) {
            Debug.Log(" initAds platform is null");
            return;
        }

        AdsConfigs configs = ResourceManager.Instance.getCurrentConfigs(false, platformInfo.adsInfo);
        AdsConfigs unityConfigs = ResourceManager.Instance.getCurrentConfigs(true, platformInfo.adsInfo);

        if (platformInfo != null)
        {
            // Only the configs fetched with false are passed on, and native setup is skipped when
            // adsInfo is empty.
            if (platformInfo.adsInfo.Length > 0)
            {
                AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
                jc.CallStatic("initAdsConfig", platformInfo.adsInfo, configs.id, configs.bannelId, configs.insertId, configs.videoId);
            }
        }
        else {
        }
    }

    /// <summary>
    /// 执行登录
    /// </summary>
    /// <param name="func"></param>
    public void startLogin(LuaTable table, LuaFunction func)
    {
        // The callback is stored before the native call, and the GameObject name plus
        // loginCallBack tell Java where to deliver the user id.
        luaFunction = func;
        self = table;
        string gameObjectName = gameObject.name;
        AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
        jc.CallStatic("startLogin", gameObjectName, "loginCallBack");
    }

    public void loginCallBack(string userId)
    {
        // A callback with no pending request, or a repeated one, is ignored because the function
        // is cleared after its first call.
        if (luaFunction != null)
        {
            luaFunction.Call(self, userId);
            luaFunction = null;
        }
    }

    public void startPay(string buyType,string payId,string titleInfo,string price,string orderId,string roleId, string id,LuaTable table, LuaFunction func)
    {
        // Stores the Lua callback, then passes every order field to the native pay call as strings
        // in this order.
        luaFunction = func;
        self = table;
        AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
        jc.CallStatic("pay", gameObject.name, "payCallBack",buyType,payId,titleInfo,price,orderId,roleId, id);
    }

    public void payCallBack()
    {
        if (luaFunction != null)
        {
            luaFunction.Call(self);
            luaFunction = null;
        }
    }

    public void restorePay(LuaTable table, LuaFunction func)
    {
        // Only stores the callback that restorePayCallback later hands the points string to.
        luaFunction = func;
        self = table;
    }
    public void restorePayCallback(string points)
    {
        if (luaFunction != null)
        {
            luaFunction.Call(self, points);
            luaFunction = null;
        }
    }

    public void ExitGame()
    {
        AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
        jc.CallStatic("exitGame");
    }

    /// <summary>
    /// 复制内容到android粘贴板
    /// </summary>
    /// <param name="text"></param>
    public void ClipData(string text)
    {
		AndroidJavaClass jc = new AndroidJavaClass (ConstTable.PackName + ".AndroidAPI");
		jc.CallStatic ("clipData", text);
    }
    /// <summary>
    /// 显示横栏广告
    /// </summary>
    public void showBannerAd()
    {
        // Banner, interstitial and video ads all switch on isUnityAds in the same way.
        if(isUnityAds)
        {
            UnityAdsManager.Instance.ShowBannel();
        }
        else
        {
            AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
            jc.CallStatic("showBannerAd");
        }
        
    }

    public void closeBannerAd()
    {
        if (isUnityAds)
        {
            UnityAdsManager.Instance.CloseBannel();
        }
        else
        {
            AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
            jc.CallStatic("closeBannerAd");
        }
    }

    /// <summary>
    /// 播放插页广告
    /// </summary>
    public void playGoogleInsertAd()
    {
        if (isUnityAds)
        {
            UnityAdsManager.Instance.ShowInterstitial();
        }
        else
        {
            AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
            jc.CallStatic("playGoogleInsertAd");
        }
    }

    public void playGoogleVideoAd(string videoType,LuaTable table, LuaFunction func)
    {
        // The callback is stored before either ad path; the Java path receives object and method
        // as one dotted string, unlike login and pay.
        this.self = table;
        this.luaFunction = func;
        if (isUnityAds)
        {
            UnityAdsManager.Instance.ShowRewardedVideo();
        }
        else
        {
            AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
            jc.CallStatic("playGoogleVideoAd", gameObject.name + ".playVideoCallback", videoType);
        }
    }

    public void playVideoCallback()
    {
        if (luaFunction != null)
        {
            luaFunction.Call(self);
            luaFunction = null;
        }
    }

    public void TGLogin(string account, int level)
    {
        using AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + TalkDataManger);
        // Each TG method opens the analytics class, forwards its arguments unchanged and disposes
        // the handle on return.
        jc.CallStatic("login", account, level);
    }
    public void TGOnChargeRequest(string orderId, string iapId, string price)
    {
        using AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + TalkDataManger);
        jc.CallStatic("onChargeRequest", orderId, iapId, price);
    }
    public void TGOnChargeSuccess(string orderId)
    {
        using AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + TalkDataManger);
        jc.CallStatic("onChargeSuccess", orderId);
    }
    public void TGOnReward(string currencyAmount, string reason)
    {
        using AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + TalkDataManger);
        jc.CallStatic("onReward", currencyAmount, reason);
    }
    public void TGOnPurchase(string item, string itemNumber, string priceInVirtualCurrency)
    {
        using AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + TalkDataManger);
        jc.CallStatic("onPurchase", item, itemNumber, priceInVirtualCurrency);
    }
    public void TGOnUse(string item, string itemNumber)
    {
        using AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + TalkDataManger);
        jc.CallStatic("onUse", item, itemNumber);
    }
    public void TGOnEvent(string eventId, string key, string value)
    {
        using AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + TalkDataManger);
        jc.CallStatic("onEvent", eventId, key, value);
    }
}
