/*
 * Connects the game to native platform plugins for ads, in-app payments and notifications. The
 * Instance getter creates the agent from a prefab on first access, initialises the plugin system
 * and keeps the object across scene loads. Start then subscribes handlers to the ad, payment and
 * login events and sets up notifications. A purchase begins in GoPay, which stores the DiamondInfo
 * and either opens the native channel picker, which answers through OnSelectPayView, or calls
 * StartPay directly. The payment result events show messages and close the connecting overlay.
 */
using UnityEngine;
using System.Collections.Generic;
using CalneTia;
using DiamondInfoConfig;

public class PluginAgent : MonoBehaviour
{
    /// <summary>
    /// StartPay uses this value to choose the product id, server URL and IAPInterface; Unknown
    /// falls into the default branch, so nothing is paid.
    /// </summary>
    public enum PayMode
    {
        Unknown,
        IAPAliPay,
        IAPAibeiPay,
        IAPGooglePay,
        IAPIOS,
    }

    private static PluginAgent instance;

    /// <summary>
    /// The purchase in progress, kept because OnSelectPayView arrives later from native code
    /// without it; each GoPay call replaces it.
    /// </summary>
    private DiamondInfo mDiamond;

    public static PluginAgent Instance
    {
        get
        {
            if (instance == null)
            {
                // Runs only when no instance exists yet, so InitPluginSystem is called once,
                // before Start subscribes any handlers.
                GameObject obj = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/PluginAgent"));
                instance = obj.GetComponent<PluginAgent>();

                PluginUtils.InitPluginSystem();

                DontDestroyOnLoad(obj);
            }

            return instance;
        }
    }

    public void Init()
    {
    }

    void Start()
    {
        // AdsManager
        AdsManager.Instance.LoadAdsPlugin();

        NetBase.UserEnterGameOKEvent += HandleUserEnterGame;

        AdsManager.Instance.OnPlayerGetPointsResultEvent += ProcessPlayerGetPointsResult;
        AdsManager.Instance.RequestAdsContentResultEvent += ProcessRequestAdsContentResult;

        // PayIAP
        RegisterPayEvent();

        {   // Notification
            NotificationSetup();
        }

        // When the native layer raises this event, a two-button note is queued, and its confirm
        // button opens the app store.
        IOSPluginAgent.DownLoadCommunityAppEvent += delegate() 
        {
            UINoteWindow uiNote = new UINoteWindow();
            uiNote.note1 = CatsGameDefines.FreeDiamondNote;                
            uiNote.UINoteWindowComFirmDele = delegate()
            {
                IOSPluginAgent.OpenAppStore();
            };
            uiNote.uinote_style = UINoteWindow.UINoteStyle.Two_Button;            
            UINoteWindow.instance.AddOneShowToNoteList(uiNote);
        };
    }

    void Update()
    {
        // Unity reports the Android back button as Escape, so pressing back quits through the
        // plugin.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            PluginUtils.Quit();
        }
    }

    #region PayEvent

    void RegisterPayEvent()
    {
        AndroidPayIAP.RequestOrderFailEvent += HandleRequestOrderFail;
        AndroidPayIAP.RequestOrderOKEvent += HandleRequestOrderOK;

        AndroidPayIAP.PaySuccessEvent += HandlePurchaseSuccess;
        AndroidPayIAP.PayFailEvent += HandlePayFail;
        AndroidPayIAP.PayCancelEvent += HandlePayCancel;

        // On iOS, PaySuccessEvent only forwards the order to the server through
        // HandleIOSPaySuccess; the success message waits for ValidateOrderOKEvent. The fail and
        // cancel handlers are shared by both platforms.
        IOSPay.PaySuccessEvent += HandleIOSPaySuccess;
        IOSPay.PayFailEvent += HandlePayFail;
        IOSPay.PayCancelEvent += HandlePayCancel;
        IOSPay.ValidateOrderOKEvent += HandlePurchaseSuccess;
    }

    public void HandleUserEnterGame()
    {
        // Every Android build can pay through Google Play (Chinese players pick it in the channel
        // dialog), so every one looks for missed Google orders.
        ProcessMissedOrder();
    }

    private void ProcessMissedOrder()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            GooglePayIAP.Instance.ProcessMissedOrder();
        }
    }
    #endregion

    #region Admob_Ads
    public void ShowBannerAds()
    {             
        Debuger.Log("ShowBannerAds");
        // An empty MemberExpireTime skips this block; a VIP with no expiry is still kept from ads
        // by the C_IsVip check below. DateTime.Parse throws if the stored text is not a date.
        if (!string.IsNullOrEmpty(GameData.instance.RoleInfo.MemberExpireTime))
        {
            if (GameData.instance.RoleInfo.C_IsVip > 0 || System.DateTime.Parse(GameData.instance.RoleInfo.MemberExpireTime) > GameTimeManager.instance.Local_Time)
            {
                Debuger.Log("don't create user or user is (vip or member) . so can't show banner ads");
                return;
            }
        }

        Dictionary<string, string> adsParams = new Dictionary<string, string>();
        adsParams["AdsType"] = 1.ToString();
        if (GameData.instance != null && GameData.instance.RoleInfo.C_IsVip == 0)
        {
            AdsManager.Instance.ShowAds(adsParams, AdsMode.AdsAdmob);
        }
    }

    public void HideBannerAds()
    {
        Debuger.Log("HideBannerAds");
        Dictionary<string, string> adsParams = new Dictionary<string, string>();
        adsParams["AdsType"] = 1.ToString();
        AdsManager.Instance.HideAds(adsParams, AdsMode.AdsAdmob);
    }

#endregion
#region ProcessAds
    private void ProcessPlayerGetPointsResult(string adType, int points)
    {
        NetControl.instance.netbase.CntGiveAdScore(points, adType);
    }

    private void ProcessRequestAdsContentResult(bool result)
    {
        Debuger.Log("ProcessRequestAdsContentResult : " + result);
        if (!result && MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.RetryWhenAdsNotShow);
        }

        // Closes the waiting overlay on the running platform whether or not ad content arrived.
        CloseConnectingView(Application.platform);
    }


#endregion

#region PayIAP

    public void GoPay(DiamondInfo info)
    {
        mDiamond = info;
        // Only Android and iPhone start a payment here; on every other platform GoPay does nothing.
        if (Application.platform == RuntimePlatform.Android)
        {
            // On Android the language decides the route: Chinese opens the native picker, which
            // replies asynchronously, and any other language goes straight to
            // PayMode.IAPGooglePay.
            if (LocalizationManager.LanguageSign == LocalizationManager.LanguageType.Chinese)
            {
                ShowSelectPayChannelView();
            }
            else
            {
                StartPay(PayMode.IAPGooglePay, info);
            }
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            StartPay(PayMode.IAPIOS, info);
        }
    }

    private void ShowSelectPayChannelView()
    {
        // Passes this GameObject's name and the callback method name so native code can reply with
        // a Unity message; renaming either one breaks the reply.
        PluginUtils.UnityActivity.Call("showSelectPayChannelDialog", name, "OnSelectPayView");
    }

    /// <summary>
    /// Public because the native dialog calls it by name. The mode strings must match exactly, and
    /// an unknown string does nothing, not even close the connecting view.
    /// </summary>
    public void OnSelectPayView(string mode)
    {
        Debuger.Log("OnSelectPayView, mode : " + mode);
        switch (mode)
        {
            case "Ali":
                StartPay(PayMode.IAPAliPay, mDiamond);
                break;
            case "Aibei":
                StartPay(PayMode.IAPAibeiPay, mDiamond);
                break;
            case "Google":
                StartPay(PayMode.IAPGooglePay, mDiamond);
                break;
            case "Cancel":
                // Cancel only closes the connecting view; mDiamond keeps its value until the next
                // GoPay.
                CloseConnectingView(RuntimePlatform.Android);
                break;
            default:
                break;
        }
    }

    private void StartPay(PayMode mode, DiamondInfo info)
    {
        string product = string.Empty;
        string url = string.Empty;
        // For IAPIOS, url stays empty; only the three Android channels set a server URL.
        IAPInterface payChannel = null;
        switch (mode)
        {
            case PayMode.IAPIOS:
                product = info.ProductId_IOS;                
                payChannel = IOSPay.Instance;
                break;
            case PayMode.IAPAliPay:
                product = info.ProductId_Ali;
                url = CatsGameDefines.ALI_PAY_URL;
                payChannel = AliPayIAP.Instance;
                break;
            case PayMode.IAPAibeiPay:
                product = info.ProductId_Aibei;
                url = CatsGameDefines.IAPP_PAY_URL;
                payChannel = AibeiPayIAP.Instance;
                break;
            case PayMode.IAPGooglePay:
                product = info.ProductId_GooglePlay;
                url = CatsGameDefines.GOOGLE_PAY_URL;
                payChannel = GooglePayIAP.Instance;
                break;
            default:
                product = string.Empty;
                payChannel = null;
                break;
        }
        
        ProductInfo productInfo = new ProductInfo(product, info.Price, info.GoodsName, info.GoodsDesc);
        // The quantity is always 1, and the account name is the tied account when one exists,
        // otherwise the login name.
        PurchaseInfo purchaseInfo = new PurchaseInfo(productInfo, 1, GameData.instance.RoleInfo.UserID.ToString(),
            GameData.instance.HasTieAccount ? GameData.instance.ViewTieAccount() : GameData.instance.AccountInfo.LoginName,
            NetControl.instance.netbase.Dog_gameID, NetControl.instance.netbase.Dog_zoneID, url);

        if (payChannel != null)
        {
            payChannel.Pay(purchaseInfo);
        }
    }

    private void CloseConnectingView(RuntimePlatform platform)
    {
        // In the editor the overlay closes whatever platform is passed, so Android-only paths
        // still clear it during editor testing.
        if (Application.isEditor || Application.platform == platform)
        {
            if (UIHouse.instance != null)
            {
                UIHouse.instance.OPCloseConectingWaiting(false, false);
            }

            if (UIKennel.instance != null)
            {
                UIKennel.instance.OPCloseConectingWaiting(false, false);
            }
        }
    } 

    private void HandleRequestOrderFail(string reason)
    {
        Debuger.LogError("Reuqest Order Fail : " + reason);
        MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.REQUEST_ORDER_FAILED);

        CloseConnectingView(RuntimePlatform.Android);
    }

    private void HandleRequestOrderOK()
    {
        Debuger.Log("HandleRequestOrderOK");
    }

    private void HandlePurchaseSuccess()
    {
        UIHouse.instance.ExceptionWindowShow(CatsGameDefines.BUY_DIAMOND_SUCCESS, true);
        
        CloseConnectingView(Application.platform);
    }

    private void HandlePayCancel()
    {        
        CloseConnectingView(Application.platform);
    }

    // IOS Pay Result
    private void HandleIOSPaySuccess(string msg)
    {
        // Expects exactly two comma-separated, non-empty parts: the order id, then the value sent
        // with it to the server. For example, "abc," splits into two parts, but its empty second
        // part makes the method return without a message.
        string[] msgs = msg.Split(',');
        if(msgs.Length != 2)
        {
            return;
        }

        string orderId = msgs[0];
        if(string.IsNullOrEmpty(msgs[0]) || string.IsNullOrEmpty(msgs[1]))
        {
            return;
        }

        NetControl.instance.netbase.BuyCashOnApple(orderId, msgs[1]);
    }

    private void HandlePayFail(string reason)
    {
        // The reason is matched by substring. Other reasons show no message but still close the
        // overlay and are logged.
        if (reason.Contains("can't pay"))
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.CAN_NOT_PAY);
        }
        else if (reason.Contains("billing setup failed"))
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.GOOGLEPLAY_SETUP_FAILED);
        }

        CloseConnectingView(Application.platform);
        Debuger.LogError("Pay Fail : " + reason);
    }

    #endregion

    #region Notification

    private void NotificationSetup()
    {
        // Each entry is passed with its key and value to the Android notification call; on other
        // platforms the loop runs but does nothing.
        Dictionary<string, int> pairs = GameData.instance.Notification;
        foreach (KeyValuePair<string, int> pair in pairs)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                AndroidInterface.MakeNotification(pair.Key, pair.Value);
            }
        }
    }

    public void SendNoticationToken(string tocken)
    {
        NetControl.instance.netbase.SetIosNotifyPush(tocken,LocalizationManager.GetLanguageTypeText());
    }

    public void CloseNoticationToken(string token)
    {
        NetControl.instance.netbase.CloseIosNotifyPush();
    }
    #endregion   

    private void HanldeRequestTapjoyCompleted(bool isTimeOut)
    {
        UIHouse.instance.OPCloseConectingWaiting(false, false);
        if (isTimeOut)
        {
            UIHouse.instance.ExceptionWindowShow(CatsGameDefines.InfoOnTapjoyOpenTimeOut, true);
        }
    }
}
