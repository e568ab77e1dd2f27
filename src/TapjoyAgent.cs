/*
 * Wraps one Tapjoy offerwall placement in a lazily created singleton and routes the SDK's static
 * events into the game's ads, UI and network layers. Init_Tapjoy must run before anything else so
 * the handlers receive events; a successful connect then preloads content. ShowTapjoyAds shows
 * ready content, or requests it and sets canShowAd so the later ready or failure event finishes
 * the show. After dismissal the currency balance is fetched, added to a locally stored score and
 * spent in full, and the stored score is then reported through the network layer.
 */
using System;
using TapjoyUnity;
using UnityEngine;

/// <summary>
/// 此Agent的y命名空g功能谂cview里i的不同,
/// 主要是用於cTapjoy^理後端的所有^,
/// OxuView粒士O定g觯
/// 方便在tapjoy^理的e_c炔恍绿砑,以自龅[d需求和避免cView的关系，
/// </summary>
public class TapjoyAgent
{
    private TapjoyUnity.TJPlacement offerWallPlacement;
    private static TapjoyAgent mInstance;
    /// <summary>
    /// Set only when the user asked to show but content was not ready; the ready and failure
    /// handlers act on it, and it is cleared on show, on request failure and by Init_Tapjoy.
    /// </summary>
    private bool canShowAd;

    private TapjoyAgent()
    {
        offerWallPlacement = TJPlacement.CreatePlacement("Offerwall");
    }

    public static TapjoyAgent Instance
    {
        get
        {
            // No locking; the first access also creates the "Offerwall" placement.
            if (mInstance == null)
            {
                mInstance = new TapjoyAgent();
            }

            return mInstance;
        }
    }

    public void Init_Tapjoy()
    {
        // Handlers are added with +=, so a second call registers each one again and every callback
        // then runs twice.
        Tapjoy.OnConnectSuccess += HandleConnectSuccess;
        Tapjoy.OnConnectFailure += HandleConnectFailure;
        TJPlacement.OnContentReady += HandleContentReady;
        TJPlacement.OnRequestFailure += HandlePlacementRequestFailure;
        TJPlacement.OnContentShow += HandlePlacementContentShow;
        TJPlacement.OnContentDismiss += HandlePlacementContentDismiss;
        Tapjoy.OnGetCurrencyBalanceResponse += HandleGetCurrencyBalanceResponse;
        Tapjoy.OnGetCurrencyBalanceResponseFailure += HandleGetCurrencyBalanceResponseFailure;
        Tapjoy.OnSpendCurrencyResponse += HandleSpendCurrencyResponse;
        Tapjoy.OnSpendCurrencyResponseFailure += HandleSpendCurrencyResponseFailure;

        canShowAd = false;
    }

    private void HandleConnectSuccess()
    {
        PreLoad();
    }

    private void HandleConnectFailure()
    {
        Debug.LogError("HandleConnectFailure");
    }

    private void HandlePlacementRequestFailure(TJPlacement placement, string error)
    {
        Debug.LogError("HandlePlacementRequestFailure");

        // Only a failure for a pending user request reports to AdsManager and closes the waiting
        // UI; failures from background preloads are only logged.
        if (canShowAd)
        {
            AdsManager.Instance.RequestFailure();
            canShowAd = false;

            UIHouse.instance.OPCloseConectingWaiting(false, false);
        }
    }

    private void HandleContentReady(TJPlacement placement)
    {
        if (canShowAd)
        {
            ShowTapjoyAds();
        }
    }

    private void HandlePlacementContentShow(TJPlacement placement)
    {
        Debug.LogError("HandlePlacementContentShow");
        
        // Starts fetching the next content while the current one is on screen.
        PreLoad();

        
        canShowAd = false;
    }

    private void HandlePlacementContentDismiss(TJPlacement placement)
    {
        Debug.LogError("HandlePlacementContentDismiss");

        // The balance response continues the chain that credits and spends the earned currency.
        Tapjoy.GetCurrencyBalance();

        UIHouse.instance.OPCloseConectingWaiting(false, false);
    }

    private void HandleGetCurrencyBalanceResponse(string currencyName, int balance)
    {
        Debug.LogError("HandleGetCurrencyBalanceResponse: " + balance);
        
        // For example, a stored score of 30 and a balance of 20 leave 50 stored before 20 is
        // spent.
        AddTapjoyScore(balance);
        
        Tapjoy.SpendCurrency(balance);
    }

    void HandleGetCurrencyBalanceResponseFailure(string errorMessage)
    {
        Debug.LogError("HandleGetCurrencyBalanceResponseFailure: " + errorMessage);
    }

    private void HandleSpendCurrencyResponse(string currencyName, int balance)
    {
        Debug.LogError("HandleSpendCurrencyResponse: " + balance);
        // Sends the whole accumulated stored score, not the amount just spent.
        NetControl.instance.netbase.CntGiveAdScore(GetTapjoyScore(), AdsMode.AdsTapjoy.ToString());
    }

    void HandleSpendCurrencyResponseFailure(string errorMessage)
    {
        Debug.LogError("HandleSpendCurrencyResponseFailure: " + errorMessage);
    }

    private void TapjoyConnect()
    {
        if (Tapjoy.IsConnected == false)
        {
            string tapjoyAppID = "YOUR_TAPJOY_SDK_KEY";

            Tapjoy.Connect(tapjoyAppID);
        }
    }

    private void PreLoad()
    {
        if (Tapjoy.IsConnected)
        {
            // Preloads only on a local area network connection and only when no content is already
            // ready.
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork
               && !offerWallPlacement.IsContentReady())
            {
                offerWallPlacement.RequestContent();
            }
        }
        else
        {
            // A successful connect raises HandleConnectSuccess, which calls PreLoad again.
            TapjoyConnect();
        }
    }

    /// <summary>
    /// 秀Tapjoy屉,先判噢是否Load龌蚱I取DKUI秀告,
    /// 假如吹Rload,他有做自O定Load的幼鳎m然官方龌裼衅涿䶂load,
    /// 但⒈ㄓ行MbUI。(仅谂_C靥小ad)
    /// </summary>
    public void ShowTapjoyAds()
    {
        // In the editor nothing happens and the waiting UI is never opened.
        if (!Application.isEditor)
        {
            UIHouse.instance.OPCloseConectingWaiting(true, true);

            if (offerWallPlacement.IsContentReady())
            {
                if (offerWallPlacement.IsContentAvailable())
                {
                    offerWallPlacement.ShowContent();
                }
                else
                {
                    // Content loaded but there is no offer to show, so the waiting UI is closed
                    // here.
                    AdsManager.Instance.NOAds();
                    UIHouse.instance.OPCloseConectingWaiting(false, false);
                }
            }
            else
            {
                offerWallPlacement.RequestContent();
                // HandleContentReady sees this flag and calls back into this method, which then
                // takes the ready branch.
                canShowAd = true;
            }
        }
    }

    /// <summary>
    /// 取得当前玩家Tapjoy分狄嗔
    /// </summary>
    private int GetTapjoyScore()
    {
        return PrefsManager.Instance.GetPlayerPrefsInInt(PrefsManager.EPrefs.TapjoyScore, 0);
    }

    private void AddTapjoyScore(int score)
    {
        int nCurrentScore = GetTapjoyScore() + score;
        PrefsManager.Instance.SetPlayerPrefsInInt(PrefsManager.EPrefs.TapjoyScore, nCurrentScore);
    }

    public void SetTapjoyScore(int score = 0)
    {
        PrefsManager.Instance.SetPlayerPrefsInInt(PrefsManager.EPrefs.TapjoyScore, score);
    }

    /// <summary>
    /// ひㄅcontroller取获的所有AdTapjoy,
    /// 再e falg a置挝 currency id,
    /// 以z查O否]有lTapjoy信息
    /// </summary>
    /// <returns>The current user adscore info.</returns>
    public string GetCurrentUserTapjoyScore()
    {
        // Returned unchanged when the list has no Tapjoy entry.
        string result = "0/0";

        protocol.PtAdScoreList lists = GameData.instance.RoleSelfInfo.C_AdScoreList;
        foreach (protocol.PtAdScoreInfo info in lists)
        {
            if (info.AdID.Equals(AdsMode.AdsTapjoy.ToString()))
            {
                // For example, LeftAdScore 120 and ConvertRate 10 give "120/10".
                result = string.Format("{0}/{1}", info.LeftAdScore, info.ConvertRate);
                break;
            }
        }

        return result;
    }
}
