using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;


/// <summary>
/// Wraps Unity Ads; the placement IDs must be set before startInitAds runs.
/// </summary>
public class UnityAdsManager : GalvaTra.UnityAllSceneSingleton<UnityAdsManager>,IUnityAdsListener
{
    #region 属性

    public string gameId { get; set; }//9:游戏通道码，唯一
    public string videoPlacementId { get; set; }//1:视频类型通道码     Video ,Rewardedvideo
    public string bannerPlacement { get; set; } //3: 横幅通道码     Banner_Android
    public string inserPlacement { get; set; }  //5:插屏通道码,当前无法设置 

    /// <summary>
    /// Initialization always runs in test mode because this field is fixed to true.
    /// </summary>
    bool testMode = true;//测试模式

    #endregion
    #region 初始化
    public void startInitAds()//在sdkmanager的init中调用
    {
        Advertisement.AddListener(this);
        Advertisement.Initialize(gameId, testMode);
    }

  
    #endregion

    #region 调用方法

    public void ShowRewardedVideo()
    {//显示视频广告
        Advertisement.Show(videoPlacementId);
    }

    public void ShowBannel() {//显示横幅广告
        StartCoroutine(ShowBannerWhenReady());
    }

    public void CloseBannel() {
        Advertisement.Banner.Hide(false);
    }

    public void ShowInterstitial()
    {//显示插屏广告
        // Show with no argument uses the default placement, so inserPlacement is never passed.
        Advertisement.Show();
    }
    #endregion

    #region 元素

    /// <summary>
    /// Polls every 0.5 s, with no limit, until the banner placement is ready.
    /// </summary>
    IEnumerator ShowBannerWhenReady()
    {
        while (!Advertisement.IsReady(bannerPlacement))
        {
            yield return new WaitForSeconds(0.5f);
        }
        Advertisement.Banner.SetPosition(BannerPosition.BOTTOM_CENTER);
        Advertisement.Banner.Show(bannerPlacement);
    } 

    #endregion

    #region 通道监听功能

    public void OnUnityAdsReady(string placementId)
    {
        // If the ready Placement is rewarded, show the ad:
        if (placementId == videoPlacementId)
        {
            // Optional actions to take when theplacement becomes ready(For example,enable the rewarded ads button)
        }
    }
    public void OnUnityAdsDidError(string message)
    {
        
    }
    public void OnUnityAdsDidStart(string placementId)
    {
        
    }

    /// <summary>
    /// 通道监听回调，完成或是中途打断视频，或是视频播放时间出错
    /// </summary>
    /// <param name="placementId"></param>
    /// <param name="showResult"></param>
    void IUnityAdsListener.OnUnityAdsDidFinish(string placementId, ShowResult showResult)
    {
        // Define conditional logic for each ad completion status:
        if (showResult == ShowResult.Finished && placementId == videoPlacementId)
        {
            GalvaTra.UnityAllSceneSingleton<SdkManager>.Instance.playVideoCallback();
        }
        else if (showResult == ShowResult.Skipped)
        {
            // Do not reward the user for skipping the ad.
        }
        else if (showResult == ShowResult.Failed)
        {
            Debug.LogWarning("The ad did not finish due to an error.");
        }
    }
    #endregion
}
