/*
 * Wraps Unity Ads: it initializes the SDK, plays a video on Android or iPhone, and turns each show
 * result into an AdsManager call. A click flag records whether the Unity channel button may be
 * used, and clearing it also stores the current time under UnityAdsClickTime, which AdsManager
 * reads to time its three-minute lock. The constructor runs before Inity_UnityAds, which sets the
 * result callback that ShowAds passes along.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;

public class UnityAdsAgent 
{
    private ShowOptions options;

    public const int UNITYADS_TIME_LIMIT = 3;

    //Unity广告可否点击
    private bool canClick_UnityAds;

    //Unity广告ID
    private string unityAdsID;

    public UnityAdsAgent()
    {
        // If the SDK is already initialized, the ID is left unset and initialization is skipped.
        if (Advertisement.isInitialized)
            return;

        this.unityAdsID = string.Empty;
        this.unityAdsID = "YOUR_UNITY_ADS_GAME_ID";
        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor && string.IsNullOrEmpty(this.unityAdsID))
            Debug.LogError("the unityID can not be empty!");
        Advertisement.Initialize(this.unityAdsID);
    }

    public bool CanClick_UnityAds
    {
        get
        {
            return this.canClick_UnityAds;
        }
        // Setting true only changes the flag, while setting false also saves the current time as
        // text in yyyy-MM-dd HH:mm:ss form.
        set
        {
            this.canClick_UnityAds = value;
            if (value)
                return;
            PrefsManager.Instance.SetPlayerPrefsInString(PrefsManager.EPrefs.UnityAdsClickTime, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }
    }


	public void Inity_UnityAds()
    {        
        options = new ShowOptions();
        options.resultCallback = this.HandleShowResult;

        CanClick_UnityAds = true;
	}

    public void ShowAds()
    {
        if (Application.platform == RuntimePlatform.Android ||
            Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // When no ad is ready, the player is told and initialization is run again, so a later
            // call may find an ad.
            if (Advertisement.IsReady())
            {
                Advertisement.Show(null, options);
            }
            else
            {
                AdsManager.Instance.NOAds();
                Advertisement.Initialize(unityAdsID);
            }
        }

    }

    //这种状况只有本地玩家才会进来：
    //1、其他玩家在看UnityAds时，该变量不起作用
    //2、客户端发送网络请求，给这个玩家加体力
    public void ShowOver()
    {
        AdsManager.Instance.WatchADOK(EChannelType.Unity.ToString());
        CanClick_UnityAds = false;
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            //现阶段来看，只有播放完整视频才会给服务器发送通知，其他状况只是提示用户不能体力加体而已
            case ShowResult.Failed:
                AdsManager.Instance.RequestFailure();
                break;
            case ShowResult.Finished:
                //检查下是否提交当前广告供应商体力
                ShowOver();
                break;
            case ShowResult.Skipped:
                AdsManager.Instance.QuitMidWay();
                break;
        }
    }
}
