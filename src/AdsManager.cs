/*
 * Coordinates the game's video and banner ads. It owns the ad agents, routes show and hide
 * requests by AdsMode, and receives results as string callbacks from the agents, the server and
 * the platform. For each channel it keeps a daily limit and a watched count: GetWatchADCountOK
 * fills them, CntAddAdCountOK raises the count and CanContinueToWatchAds compares them. After a
 * completed view, WatchADOK reports to the server, locks the channel's button and starts a
 * coroutine that unlocks it three minutes after the stored click time. LoadAdsPlugin must run
 * before the Unity branches of ShowAds, CanClick and SetCanClick, which read unityAdsAgent
 * directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SolroTor;
using SolroTor.Widget;
using protocol;

public class AdsManager : MonoBehaviour
{

    public delegate void playerGetPointsResult(string adType, int points);
    public delegate void RequestAdsContentResultDelegate(bool result);
    private const int JOYINGVIDEO_TIME_LIMIT = 3;
    private static AdsManager s_Instance;
    private static bool bDebug = false;


    public UnityAdsAgent unityAdsAgent;
    private AdMobAgent adMobAgent;

    public event playerGetPointsResult OnPlayerGetPointsResultEvent;

    public event RequestAdsContentResultDelegate RequestAdsContentResultEvent;

    /// <summary>
    /// Holds one UI item per channel. AdsTimeCountdownFunc shows the countdown in the item's child
    /// "Condiction", and AdsRefreshDate walks these keys.
    /// </summary>
    public Dictionary<EChannelType, GameObject> FreeStrengthCollection = new Dictionary<EChannelType, GameObject>();

    /// <summary>
    /// This is filled together with adsWatchTime by GetWatchADCountOK, and a limit of 0 means no
    /// limit in CanContinueToWatchAds.
    /// </summary>
    private Dictionary<EChannelType, int> adsLimitTime = new Dictionary<EChannelType, int>();//每个免费体力的每日限制点击次数         

    private Dictionary<EChannelType, int> adsWatchTime = new Dictionary<EChannelType, int>();//每个免费体力的每日已经点击次数

    //可否点击Joying广告条的青春大人视频
    private bool canClick_JoyingVideo;

    /// <summary>
    /// Every countdown coroutine that is started is kept here so ShutDownAdsTimeCountdown can stop
    /// it by reference, and finished ones stay listed until then.
    /// </summary>
    private List<IEnumerator> adsTimeCountDownList = new List<IEnumerator>();

    /// <summary>
    /// Holds the end time of the most recent countdown. Each coroutine gets its own copy as an
    /// argument, so overwriting this field does not change running countdowns.
    /// </summary>
    private System.DateTime Timer;


    /// <summary>
    /// Creates the manager lazily on a new GameObject marked DontDestroyOnLoad, so one instance
    /// survives scene loads.
    /// </summary>
    public static AdsManager Instance
    {
        get
        {
            if (s_Instance == null)
            {

                GameObject gameObj = new GameObject("AdsManager");

                DontDestroyOnLoad(gameObj);

                s_Instance = gameObj.AddComponent< AdsManager>();
            }

            return s_Instance;
        }

    }

     /// <summary>
     /// Creates both agents, and Inity_UnityAds then sets the show-result callback and marks Unity
     /// Ads clickable.
     /// </summary>
     public void LoadAdsPlugin()
     {
         unityAdsAgent = new UnityAdsAgent();
         unityAdsAgent.Inity_UnityAds();         
         adMobAgent = new AdMobAgent();
     }
    

    /// <summary>
    /// Only AdsAdmob acts here, by showing the banner, and every other mode does nothing.
    /// </summary>
    public void ShowAds (Dictionary<string, string> adsInfo, AdsMode mode)
    {
        switch (mode)
        {
            case AdsMode.AdsAdmob:
                {
                    if(adMobAgent != null)
                        adMobAgent.ShowBannerAd();                
                }
                break;
           
            default:
                break;
        }
    }

    /// <summary>
    /// AdsAdmob shows an interstitial or starts loading one, and AdsUnity asks the Unity agent to
    /// play a video.
    /// </summary>
    public void ShowAds (AdsMode mode)
    {
        switch (mode)
        {
            case AdsMode.AdsAdmob:
                {
                    if (adMobAgent != null)
                        adMobAgent.ShowInterstitialAd();
                }
                break;
            case AdsMode.AdsUnity:
                unityAdsAgent.ShowAds();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Returns false only for a null or empty name, or when both counts exist, the limit is nonzero
    /// and the watched count has reached it. Example: limit 3 with 3 watched gives false, 2 watched
    /// gives true, and a channel with no counts yet gives true.
    /// </summary>
    public bool CanContinueToWatchAds(string adsType)
    {
        if (string.IsNullOrEmpty(adsType)) return false;
        EChannelType type = FreeStrengthInfoConfig.GetChannelEnumWithString(adsType);
        if (adsLimitTime.ContainsKey(type) && adsWatchTime.ContainsKey(type))//添加判断，避免出错
        {
            if (adsLimitTime[type] == 0)//如果上限值为0，则不限制观看
            {
                return true;
            }
            else
            {
                return adsLimitTime[type] > adsWatchTime[type];
            }
        }
        return true;
    }



    /// <summary>
    /// Mirrors the banner branch of ShowAds: only AdsAdmob removes the banner, which is found by
    /// the same "defaultBanner" name.
    /// </summary>
    public void HideAds(Dictionary<string, string> adsInfo, AdsMode mode)
    {
        switch (mode)
        {
            case AdsMode.AdsAdmob:
                {
                   if(adMobAgent != null)
                        adMobAgent.HideBannerAd();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Expects a semicolon-separated message with the ad type in field 0 and the points in field 2,
    /// so "a;b;5" raises the event with ("a", 5). Fewer than three fields or non-numeric points
    /// throw inside the try and are only logged.
    /// </summary>
    public void OnPlayerGetPointsResult(string msg)
    {
        Debuger.Log("OnPlayerGetPointsResult : " + msg);

        try
        {
            string[] param = msg.Split(';');
            string adType = param[0];
            int points = int.Parse(param[2]);
            if (OnPlayerGetPointsResultEvent != null)
            {				
                OnPlayerGetPointsResultEvent(adType, points);
            }


        }
        catch (Exception ex)
        {
            Debuger.LogWarning("OnPlayerGetPointsResult Exception : " + ex.Message);
            Debuger.LogWarning(ex.StackTrace);
        }

    }

    /// <summary>
    /// 视频广告播放资格返回（apk接口）
    /// </summary>
    /// <param name="result"></param>
    public void OnAdsResult(string result)
    {
        Debuger.Log(result);
    }

    //此处逻辑易混：1、WatchAdOk表示观看广告结束，但未说明广告是否播放结束，如果正常播放完毕，会回调CntAddAdCountOK，或者可能没有网络，导致无法回调到CSharp
    //2、如果观看广告没有听播放完毕，或者QuitMidWay，则直接回收UI上的AdTimeCountdown协程
    public void WatchADOK(string adFlag)
    {
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(true, true);
        }
        if (UIKennel.instance != null)
        {
            UIKennel.instance.OPCloseConectingWaiting(true, true);
        }
        NetControl.instance.netbase.CntAddAdCount(adFlag);
        EChannelType ChannelEnum = FreeStrengthInfoConfig.GetChannelEnumWithString(adFlag);
        // This must come before AdsTimeCountdownFunc. For Unity, setting the flag to false stores
        // the current time as the click time, GetAdsShowOverTimeSpan reads it back, and so the
        // countdown starts at the full three minutes.
        SetCanClick(ChannelEnum, false);
        AdsTimeCountdownFunc(ChannelEnum);
    }
    /// <summary>
    /// Overwrites or inserts the server's daily limit and today's count for the channel, the two
    /// values that CanContinueToWatchAds compares.
    /// </summary>
    public void GetWatchADCountOK(string adFlag, int count,int todayCount, int limit)
    {
        EChannelType ChannelEnum = FreeStrengthInfoConfig.GetChannelEnumWithString(adFlag);
        if (adsLimitTime.ContainsKey(ChannelEnum))
        {
            adsLimitTime[ChannelEnum] = limit;

        }
        else
        {
            adsLimitTime.Add(ChannelEnum, limit);
        }
        if (adsWatchTime.ContainsKey(ChannelEnum))
        {
            adsWatchTime[ChannelEnum] = todayCount;

        }
        else
        {
            adsWatchTime.Add(ChannelEnum, todayCount);
        }

    }
    /// <summary>
    /// The server confirms here that a view counted. This closes the waiting UI, adds one to
    /// today's count (starting at 1 for a new channel) and shows reward text only when countAward
    /// is positive.
    /// </summary>
    public void CntAddAdCountOK(string adFlag, int countAward)
    {
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, false);
        }
        if (UIKennel.instance != null)
        {
            UIKennel.instance.OPCloseConectingWaiting(false, false);
        }
        string reward = string.Empty;
        if (countAward > 0)
        {
            reward = CatsGameDefines.GAME_WORD_YOUGET + countAward + " " + CatsGameDefines.GAME_WORD_POINT;
        }
        EChannelType t = FreeStrengthInfoConfig.GetChannelEnumWithString(adFlag);
        if (adsWatchTime.ContainsKey(t))//添加判断，避免出错
        {
            adsWatchTime[t]++;
        }
        else
        {
            adsWatchTime.Add(t, 1);
        }
        if (MyExceptionManager.instance != null && !string.IsNullOrEmpty(reward))
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(reward);
        }
    }


    public void QuitMidWay()
    {
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.ThisWatchIsInvalid);
        }
    }

    public void NOAds()
    {
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.CurrentNoVideoAdsCanWatch);
        }
    }

    public void RequestFailure()
    {
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.RetryWhenAdsNotShow);
        }
    }

    /// <summary>
    /// Convert.ToBoolean accepts "True" or "False" in any case, a null message gives false, and any
    /// other text throws.
    /// </summary>
    public void OnRequestAdsContentResult(string msg)
    {
        bool result = Convert.ToBoolean(msg);

        if (RequestAdsContentResultEvent != null)
        {
            RequestAdsContentResultEvent(result);
        }
    }

    public void GetWatchADCount(string adFlag)
    {
        NetControl.instance.netbase.GetCntAdCount(adFlag);
    }

    /// <summary>
    /// Restarts the countdown only for the Unity channel, and only when it is registered in
    /// FreeStrengthCollection; other keys are passed over.
    /// </summary>
    public void AdsRefreshDate()
    {
        foreach (EChannelType type in FreeStrengthCollection.Keys)
        {
            switch(type)
            {
                case EChannelType.Unity:
                    AdsTimeCountdownFunc(EChannelType.Unity);
                    break;
            }            
        }
    }

    //免费体力获取界面里面的倒计时，一旦超时，设置广告按钮可点击
    /// <summary>
    /// 免费体力获取界面里面的倒计时
    /// </summary>
    /// <param name="adFlag"></param>
    private void AdsTimeCountdownFunc(EChannelType adFlag)
    {
        // A missing key throws KeyNotFoundException, the catch logs it, and Item stays null, so no
        // countdown starts.
        GameObject Item = null;
        try
        {
            Item = FreeStrengthCollection[adFlag];
        }
        catch
        {
            Debug.LogError("当前是Android设备（掌盈），或者PtFreeStrengthInfo.xml中没有该字段");
        }        

        if (Item)
        {
            MyPackSpriteText MyNum = HelperTool.FindChildTransform(Item, "Condiction").GetComponent<MyPackSpriteText>();
            System.TimeSpan OverSpan = GetAdsShowOverTimeSpan(adFlag);

            //根据配置，设置得时间加上最后一次观看得时间作为倒计时时间
            OverSpan = new System.TimeSpan(0, 3, 0) - OverSpan;
            if (OverSpan < System.TimeSpan.Zero) OverSpan = System.TimeSpan.Zero;
            Timer = System.DateTime.Now.Add(OverSpan);
            System.TimeSpan TimeDelt = Timer - System.DateTime.Now;
            // The same enumerator object is both started and stored, because StopCoroutine needs
            // that reference later.
            var countdown = AdsTimeCountdown(adFlag, MyNum, TimeDelt, Timer);
            StartCoroutine(countdown);
            adsTimeCountDownList.Add(countdown);
        }
    }
    /// <summary>
    /// Refreshes the label every 0.2 seconds. The do-while writes it at least once even when no
    /// time is left, and unlocks the channel once the end time has passed.
    /// </summary>
    private IEnumerator AdsTimeCountdown(EChannelType adFlag, MyPackSpriteText numText, System.TimeSpan timeDelt, System.DateTime timer)
    {
        do
        {
            string timeDisplay = HelperTool.TimeDisplay(timeDelt, HelperTool.TimeDisplayFormat.MINUTES);
            if (numText != null)
            {
                numText.mText = timeDisplay;
            }
            timeDelt = timer - System.DateTime.Now;
            yield return new WaitForSeconds(0.2f);
        }
        while (timeDelt >= System.TimeSpan.Zero);
        SetCanClick(adFlag, true);
    }
    /// <summary>
    /// Stops every stored countdown and empties the list. A channel stopped this way stays locked,
    /// because its coroutine never reaches SetCanClick(true).
    /// </summary>
    public void ShutDownAdsTimeCountdown()
    {
        if (adsTimeCountDownList != null)
        {
            if (adsTimeCountDownList.Count != 0)
            {
                foreach (IEnumerator enumerator in adsTimeCountDownList)
                {
                    StopCoroutine(enumerator);
                }
                adsTimeCountDownList.Clear();
            }
        }
    }

    /// <summary>
    /// 检查广告服务是否开启，只有都开启才可以点击
    /// </summary>
    /// <returns></returns>
    public bool CanClick(EChannelType adsFlag)
    {
        bool result = false;

        // Only the Unity channel has a real flag, and every other channel reports clickable.
        switch(adsFlag)
        {
            case EChannelType.Unity:
                result = unityAdsAgent.CanClick_UnityAds;
                break;
            default:
                result = true;
                break;
        }

        return result;
    }

    /// <summary>
    /// Changes state only for the Unity channel and ignores every other channel.
    /// </summary>
    private void SetCanClick(EChannelType adsFlag, bool isCanClick)
    {
        switch (adsFlag)
        {
            case EChannelType.Unity:
                unityAdsAgent.CanClick_UnityAds = isCanClick;
                break;           
            default:
                break;
        }
    }

    /// <summary>
    /// 取得看广告之差
    /// </summary>
    /// <returns></returns>
    private System.TimeSpan GetAdsShowOverTimeSpan(EChannelType type)
    {
        System.TimeSpan result = System.TimeSpan.Zero;
        System.DateTime UnityAdsDatetime = System.DateTime.Now;

        // For Unity this parses the stored click time, and when none is stored the
        // DateTime.MinValue default gives a huge span, so the countdown clamps to zero. For other
        // channels the reference stays Now, the span is about zero, and the countdown runs the
        // full three minutes.
        switch (type)
        {
            case EChannelType.Unity:
                {
                    UnityAdsDatetime = System.Convert.ToDateTime(PrefsManager.Instance.GetPlayerPrefsInString(PrefsManager.EPrefs.UnityAdsClickTime, System.DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss")));
                    break;
                }               
            default:
                break;
        }


        result = System.DateTime.Now - UnityAdsDatetime;
        return result;
    }
}
