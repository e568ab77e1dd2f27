/*
 * Drives the client's network startup. Each frame it pumps NetBase and, while armed, polls
 * reachability once a second. On the login scene that poll fetches a server index, then the server
 * list, then a notice. GetNewServerIP records how far the server list got, and ConnectAgent,
 * Update and FindMyPassWord consult it before connecting or sending. One-shot flags gate each
 * request, and failures re-arm Check_NetworkSituation so the poll runs again. The singleton is
 * found by the object name "Net_Control" or set in Start, and it survives scene loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;
using CalneTia.MiniJSON;


public class NetControl : MonoBehaviour
{
    public NetBase netbase;
    public PtCntUserRoleInfo RoleInfo;
    public PtCntUserInfo AccountInfo;
    public bool choosedog;



	/// <summary>
	/// Cleared while a password request is in flight, so FindMyPassWord ignores repeat calls until
	/// that request's reply or error sets it back.
	/// </summary>
	private bool FindPassWord = true;

	/// <summary>
	/// Read by Update, ConnectAgent and FindMyPassWord; only state 3 lets them connect or send.
	/// </summary>
	private byte GetNewServerIP;

	/// <summary>
	/// Sent as the CntType field of the server-list request.
	/// </summary>
	private string GAME_APPLY_NEW_LAP_TYPE = string.Empty;

	/// <summary>
	/// Sent as the SvrIP field of the notice request.
	/// </summary>
	private string GamePhoneType;

	/// <summary>
	/// Sent as the notice request's SvrPort field: 1 for Chinese, 3 for traditional Chinese, 2 for
	/// any other language.
	/// </summary>
	private byte GameLanguage;

	/// <summary>
	/// While true, CheckNetworkSituation keeps polling reachability. It is cleared once the network
	/// is reachable and set again by failed list, notice or password requests.
	/// </summary>
	private bool Check_NetworkSituation;

	/// <summary>
	/// Seconds since the last reachability check; starting it at 1.0 makes the first armed check
	/// fire on the very next frame.
	/// </summary>
	private float checktime;

	/// <summary>
	/// Gates the server-list request: cleared when the list request is sent and set again only if
	/// that request errors.
	/// </summary>
	private bool Check_NetworkIP;

    /// <summary>
    /// Gates the notice request; it is cleared when the request is sent, and only
    /// NetworkSituationInit sets it again.
    /// </summary>
    private bool Check_GameNotice;

	/// <summary>
	/// Set when a connect is asked for while the list is still loading; Update then connects once
	/// the state reaches 3.
	/// </summary>
	private bool AutoLink;
	
	/// <summary>
	/// While true, CheckNIForStartUpdate watches netbase.StartNIState.
	/// </summary>
	public bool StartCheckNI = false;

	
	private static NetControl sInstance = null;
    /// <summary>
    /// Lazily finds the object named "Net_Control"; returns null when no such object or component
    /// exists.
    /// </summary>
    public static NetControl instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject obj = GameObject.Find("Net_Control");
                if (obj != null) sInstance = obj.GetComponent<NetControl>();
            }
            return sInstance;
        }
    }

	/// <summary>
	/// Init must run first, because the next two calls write to netbase. ReStartGame calls Start
	/// again, so every step here must tolerate a second run.
	/// </summary>
	void Start ()
    {
        if (sInstance == null)
        {
            sInstance = this.gameObject.GetComponent<NetControl>();
        }

        Init();
		NetworkSituationInit();

		StartCheckNIInit();
	}
	
	void Update ()
	{
        // NetBase's update runs only while connected, but checkUpdate runs every frame.
        if (netbase.netstate == NetState.Connect)
        {
            netbase.update();
        }
        netbase.checkUpdate();

		CheckNetworkSituation();

		CheckNIForStartUpdate();

		CheckSleepToConnectAgent();

        // Completes a connect that ConnectAgent deferred in state 1, using the same address and
        // port as its case 3.
        if(AutoLink && GetNewServerIP == 3)
		{
			netbase.ConnectPolicy (CatsGameDefines.LAST_GAME_NETWORK_IP,843);
			AutoLink = false;
		}
	}

	/// <summary>
	/// Each run replaces the NetBase and both info objects with fresh ones. DontDestroyOnLoad keeps
	/// this object alive across scene loads.
	/// </summary>
	private void Init()
	{
        choosedog = false;
        netbase = new NetBase();
        RoleInfo = new PtCntUserRoleInfo();
        AccountInfo = new PtCntUserInfo();
		DontDestroyOnLoad(this.transform.gameObject);
	}

    /// <summary>
    /// Turns the list state into either a connect attempt or a message in the login window.
    /// </summary>
    public void ConnectAgent()
    {
        // GetNewServerIP runs 0 = list never requested (or its index request failed), 1 = request
        // in flight, 2 = client version rejected, 3 = list loaded and server chosen.
        switch (GetNewServerIP)
        {
            case 0:
                Debuger.Log("ConnectAgent : 0");
                UILogin.instance.OpenCloseReturnInfoWindow(true,false, CatsGameDefines.LOGIN_CHECK_NETWORK_LINK);
                break;
            case 1:
                Debuger.Log("ConnectAgent : 1");
                if(Application.internetReachability == NetworkReachability.NotReachable)
                {
                    UILogin.instance.OpenCloseReturnInfoWindow(true, false, CatsGameDefines.LOGIN_CHECK_NETWORK_LINK);
                }else 
				{
					AutoLink = true;
				}
                break;
            case 2:
                Debuger.Log("ConnectAgent : 2");
                UILogin.instance.OpenCloseReturnInfoWindow(true, false, CatsGameDefines.NETWORK_RETURN_WRONG_VERSION);
                break;
            case 3:
                Debuger.Log("ConnectAgent : 3, IP : " + CatsGameDefines.LAST_GAME_NETWORK_IP + ", Port : " + 18009);
                netbase.ConnectPolicy(CatsGameDefines.LAST_GAME_NETWORK_IP, 843);
                break;
        }
    }

	/// <summary>
	/// NetBase raises SleepToConnectFlag; clearing it before starting the coroutine means each
	/// raise schedules exactly one delayed reconnect.
	/// </summary>
	void CheckSleepToConnectAgent()
	{
		if (netbase.SleepToConnectFlag)
		{
			netbase.SleepToConnectFlag = false;
			StartCoroutine(WaiteConnectAgent());
		}
	}

	IEnumerator WaiteConnectAgent()
	{
		// Three seconds pass before NetBase's SleepToConnectAgent is called.
		yield return new WaitForSeconds(3f);
		netbase.SleepToConnectAgent();
	}
	





    private void NetworkSituationInit()
    {
        if (LocalizationManager.LanguageSign == LocalizationManager.LanguageType.Chinese)
        {
            GameLanguage = 1;
        }
        else if (LocalizationManager.LanguageSign == LocalizationManager.LanguageType.TraditionalChinese)
        {
            GameLanguage = 3;
        }
        else
        {
            GameLanguage = 2;
        }

        // Both platform branches set the same values.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            GetNewServerIP = 0;
            Check_NetworkIP = true;
            GamePhoneType = "Cat";
            if (GameLanguage == 1)
            {
                GAME_APPLY_NEW_LAP_TYPE = "Cat";
            }
            else
            {
                GAME_APPLY_NEW_LAP_TYPE = "Cat";
            }
        }
        else
        {
            GetNewServerIP = 0;
            Check_NetworkIP = true;
            GamePhoneType = "Cat";
            GAME_APPLY_NEW_LAP_TYPE = "Cat";
        }

        // In the level named LoadingLevel the method returns before arming the checks, so they
        // keep their previous values, which are false on the first start.
        if(Application.loadedLevelName == "LoadingLevel")
        {
            return;
        }
        AutoLink = false;
        Check_NetworkSituation = true;

        Check_GameNotice = true;
        // With checktime at 1.0, the first poll runs on the next frame instead of a second later.
        checktime = 1.0f;
    }

    /// <summary>
    /// Records the chosen server and port, then rebuilds the password and payment URLs for that
    /// server.
    /// </summary>
    public void SetIPPath(string serverpath, short port)
    {
        CatsGameDefines.LAST_GAME_NETWORK_IP = serverpath;
        CatsGameDefines.LAST_GAME_PORT = port;
        ServerAddAdptionSetting(CatsGameDefines.LAST_GAME_NETWORK_IP);
    }

    // The URL templates, kept before the first formatting overwrites them.
    private static readonly string[] UrlTemplates = { CatsGameDefines.LAST_GAME_FINDPASSWORD_PATH, CatsGameDefines.GAME_PAYPAL_BUY_URL,
        CatsGameDefines.GOOGLE_PAY_VERIFY_URL, CatsGameDefines.GOOGLE_PAY_URL, CatsGameDefines.ALI_PAY_URL, CatsGameDefines.IAPP_PAY_URL };

    /// <summary>
    /// Each URL is formatted from its kept template, so a later server change gets that server's
    /// addresses.
    /// </summary>
    private void ServerAddAdptionSetting(string serverpath)
    {
        // Each template receives the server path as {0} and ProtocolName's result as {1}.
        string serverName = CatsGameDefines.ProtocolName(serverpath);

        CatsGameDefines.LAST_GAME_FINDPASSWORD_PATH = string.Format(UrlTemplates[0], serverpath, serverName);
        CatsGameDefines.GAME_PAYPAL_BUY_URL = string.Format(UrlTemplates[1], serverpath, serverName);
        CatsGameDefines.GOOGLE_PAY_VERIFY_URL = string.Format(UrlTemplates[2], serverpath, serverName);
        CatsGameDefines.GOOGLE_PAY_URL = string.Format(UrlTemplates[3], serverpath, serverName);
        CatsGameDefines.ALI_PAY_URL = string.Format(UrlTemplates[4], serverpath, serverName);
        CatsGameDefines.IAPP_PAY_URL = string.Format(UrlTemplates[5], serverpath, serverName);
    }



	/// <summary>
	/// While armed, this checks at most once per second. For example, at 60 fps from checktime 0 it
	/// takes 61 frames to pass 1.0. A reachable network disarms it; only the login scene also
	/// starts the list and notice requests.
	/// </summary>
	private void CheckNetworkSituation()
	{
		if(Check_NetworkSituation)
		{
			checktime += Time.deltaTime;
            if (checktime > 1.0f)
            {
                checktime = 0.0f;
				if(Application.internetReachability != NetworkReachability.NotReachable)
				{
                    newGameMain.GameScene curScene = newGameMain.instance.curScene;
                    switch (curScene)
                    {
                        case newGameMain.GameScene.LOGIN_SCENE:
                            GetSeverIP_Port();
                            GetGameNotice();
                            break;

                        default:
                            break;
                    }

					Check_NetworkSituation = false;
                    // Resetting checktime to 1.0 means that if a failure re-arms the flag, the
                    // next check runs on the following frame.
                    checktime = 1.0f;
                }
            }
        }
	}

	/// <summary>
	/// Only Android, iPhone and the editor ask for the list; on other platforms the state stays 0.
	/// State 1 is set before the coroutine starts.
	/// </summary>
	private void GetSeverIP_Port()
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.isEditor)
		{
			if(Check_NetworkIP)
			{
				GetNewServerIP = 1;
				GetServerList();
			}
		}
	}

    /// <summary>
    /// Starts the index request without changing GetNewServerIP.
    /// </summary>
    public void GetServerList()
    {
        StartCoroutine(GetCurServerList());
    }

    // A failed index request is no longer in flight (a server already chosen stays chosen), and
    // the request waiting for it is answered.
    void ServerIndexFailed()
    {
        if (GetNewServerIP == 1)
            GetNewServerIP = 0;
        MyRequestChecker.OnAnswer(false, null);
    }

	/// <summary>
	/// Posts the body "server" to the update URL. On a JSON reply whose Result is "OK", the default
	/// server options are set from DownAddr and then the list request starts.
	/// </summary>
	private IEnumerator GetCurServerList()
	{
        WWW www = new WWW(CatsGameDefines.REQUEST_GAME_UPDATE_URL, System.Text.Encoding.UTF8.GetBytes("server"));
		yield return www;
		
		if(string.IsNullOrEmpty(www.error))
		{
			string response = WWW.UnEscapeURL(www.text);
			var result = Json.Deserialize(response) as Dictionary<string, System.Object>;
			
			// A reply that is not JSON ends here, with a message when there is an exception manager.
			if(result == null)
			{
                if (MyExceptionManager.instance != null)
                    MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.GET_GAME_DEFAULT_SERVER_INDEX_FAIL);
                ServerIndexFailed();
				yield break;
			}

			string resultCode = (string) result["Result"];
            
            if (resultCode.Equals("OK"))
            {
                ChooseServerItem.SetGameServerDefaultSelectOptions((string)result["DownAddr"]);
                StartCoroutine(GetServerListInfo());
            }
            else
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.GET_GAME_DEFAULT_SERVER_INDEX_FAIL);
                ServerIndexFailed();
            }
		}
		else
		{
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.GET_GAME_DEFAULT_SERVER_INDEX_FAIL);
            ServerIndexFailed();
		}
	}

    /// <summary>
    /// Posts the client type and the version "1.36.2". Check_NetworkIP is cleared before the wait,
    /// so a repeated poll cannot start a second list request.
    /// </summary>
    IEnumerator GetServerListInfo()
    {
        WWWForm form = new WWWForm();
        form.AddField("CntType", GAME_APPLY_NEW_LAP_TYPE);
        form.AddField("CntVersion", "1.36.2");

		WWW www = new WWW(CatsGameDefines.Game_LOGIN_SERVER_LIST, form);


        Check_NetworkIP = false;

        yield return www;

		if (www.error == null)
		{
			// A reply of "0" means the version was rejected: the state becomes 2 and the request
			// checker is answered with failure.
			if(www.text == "0")
			{
                GetNewServerIP = 2;
                MyRequestChecker.OnAnswer(false, null);
                if (UILogin.instance != null)
				{
                    UILogin.instance.OpenCloseReturnInfoWindow(true, false, CatsGameDefines.NETWORK_RETURN_WRONG_VERSION);
				}
			}
			else
			{
                // The unescaped list goes to the request checker and to ChooseServerItem. The
                // login window is updated only when a server was chosen, and the state becomes 3
                // either way.
                MyRequestChecker.OnAnswer(true, WWW.UnEscapeURL(www.text));

                ChooseServerItem.SetNewerstServer(WWW.UnEscapeURL(www.text));

                if(ChooseServerItem.CurChooseServerItem != null)
                {
                    if (UILogin.instance != null)
                    {
                        UILogin.instance.SetServerChoice(ChooseServerItem.CurChooseServerItem);
                    }
                }
                
				GetNewServerIP = 3;
			}

		}
		else
		{
            // A transport error re-arms both flags and keeps the state at 1, so the next poll
            // requests the list again.
            Check_NetworkIP = true;
			Check_NetworkSituation = true;
			GetNewServerIP = 1;
			Debuger.Log(www.error);
            MyRequestChecker.OnAnswer(false, null);
		}
	}


	private void GetGameNotice()
	{
		if(Check_GameNotice)
		{
			StartCoroutine(GetCurGameNotice());
		}
	}

	/// <summary>
	/// An empty reply is ignored; an error re-arms only the reachability check.
	/// </summary>
	private IEnumerator GetCurGameNotice()
	{
		WWWForm form = new WWWForm();
        form.AddField("SvrIP", GamePhoneType);
        form.AddField("SvrPort", GameLanguage);

        WWW www = new WWW(CatsGameDefines.GAME_BROAD_PATH, form);
        Check_GameNotice = false;

		yield return www;

        if (www.error == null && www.text != null)
        {
            if (www.text.Length > 0 && UILogin.instance != null)
            {
				UILogin.instance.SetBroadContent(www.text);
            }
        }
        else
		{
			Check_NetworkSituation = true;
		}
	}




	/// <summary>
	/// Sends a request only when none is in flight and the server list is loaded; the waiting
	/// indicator is shown after the request starts.
	/// </summary>
	public void FindMyPassWord(string acc)
	{
		if(FindPassWord)
		{
			if(GetNewServerIP == 3)
			{
                StartCoroutine(GetCurPassworde(acc));
				if(MyExceptionManager.instance != null)
				{
					MyExceptionManager.instance.OPCloseConectingWaiting(true);
				}
			}
			else
			{
                if (UILogin.instance != null)
				{
                    UILogin.instance.OpenCloseReturnInfoWindow(true,false, CatsGameDefines.LOGIN_CHECK_NETWORK_LINK);
				}
			}
		}
	}

    /// <summary>
    /// Posts the account to the password URL built by ServerAddAdptionSetting.
    /// </summary>
    private IEnumerator GetCurPassworde(string acc)
	{
		WWWForm form = new WWWForm();
        form.AddField("Account", acc);

        string serverpath = CatsGameDefines.LAST_GAME_FINDPASSWORD_PATH;

		WWW www = new WWW(serverpath, form);
		FindPassWord = false;
		
		yield return www;

        if (www.error == null && www.text != null)
        {
            if (www.text.Length > 0 && UILogin.instance != null)
            {

                // A reply of "1" means success; any other non-empty text is turned into a message
                // by ServerLanguageInfoConfig.
                if (www.text == "1")
                {
                    MyExceptionManager.instance.ExceptWindowShow(CatsGameDefines.FindPWSucessText);
                    MyExceptionManager.instance.OPCloseConectingWaiting(false);
                    if (UILogin.instance != null)
                    {
                        UILogin.instance.ReponseServer_FindMyPassword();
                    }
                }
                else
                {
                    MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.GetWebErrParseText(WWW.UnEscapeURL(www.text)));
                    MyExceptionManager.instance.OPCloseConectingWaiting(false);
                }
            }
            // FindPassWord is set back whether or not the reply had text, so a later call can send
            // again.
            FindPassWord = true;
        }
        else
        {
            FindPassWord = true;
            // An error re-arms the reachability check and closes the waiting indicator.
            Check_NetworkSituation = true;
            Debuger.Log("error:" + www.error);
            MyExceptionManager.instance.OPCloseConectingWaiting(false);
        }
	}




	/// <summary>
	/// All three methods set netbase.StartNIState to true; they differ only in whether watching is
	/// on.
	/// </summary>
	public void StartCheckNIInit()
	{
		StartCheckNI = false;
		netbase.StartNIState = true;
	}

	public void BeginStartCheckNI()
	{
		StartCheckNI = true;
		netbase.StartNIState = true;
	}

	public void EndStartCheckNI()
	{
		StartCheckNI = false;
		netbase.StartNIState = true;
	}

	/// <summary>
	/// When NetBase clears StartNIState during a watch, newGameMain is told to wait and restart,
	/// and the watch ends so this fires only once.
	/// </summary>
	public void CheckNIForStartUpdate()
	{
		if(StartCheckNI)
		{
			if(!netbase.StartNIState)
			{
				newGameMain.instance.NetworkInterruptForWaite();
				newGameMain.instance.NetworkInterruptForReStart();
				StartCheckNI = false;
			}
		}
	}





    /// <summary>
    /// Closes the waiting indicator and forwards the result to the login window; each step is
    /// skipped when its target is null.
    /// </summary>
    public void ReturnInformation(bool issuccee,string returnInfo)
    {
        if(MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.OPCloseConectingWaiting(false);
        }
        if (UILogin.instance != null)
        {
            UILogin.instance.ReturnInformation(issuccee,returnInfo);
        }
    }

	/// <summary>
	/// Same pattern as ReturnInformation, forwarding to the login window's CreateRoleFail.
	/// </summary>
	public void CreateRoleFail(string ErrorMsg)
    {
		if(MyExceptionManager.instance != null)
		{
			MyExceptionManager.instance.OPCloseConectingWaiting(false);
		}
        if (UILogin.instance != null)
        {
            UILogin.instance.CreateRoleFail(ErrorMsg);
        }
    }

    /// <summary>
    /// Forwarded only when the kennel window exists.
    /// </summary>
    public void BuyDogFail(string ErrorMsg)
    {
        if (UIKennel.instance != null)
        {
            UIKennel.instance.BuyDogFail(ErrorMsg);
        }
    }

    /// <summary>
    /// Both arguments passed to NetBase are 0.
    /// </summary>
    public void GetOnlinePlayerList()
    {
        netbase.GetOnlinePlayerList(0, 0);
    }

    /// <summary>
    /// Forwards id to NetBase with a second argument of 0.
    /// </summary>
    public void GetOnlineNonfriendsList(int id, byte flag)
    {
        netbase.GetOnlineNonfriendsList(id, 0);
    }

    #region ReStartGame
    /// <summary>
    /// After DestroyImmediate, Unity's null check treats the destroyed component as null, so the
    /// instance getter searches by name again.
    /// </summary>
    public void DestoryForReStartGame()
    {
        netbase.Destroy();
        DestroyImmediate(this.gameObject);
    }

    /// <summary>
    /// Start's Init immediately replaces this new NetBase and resets the role, the account and the
    /// flags.
    /// </summary>
    public void ReStartGame()
    {
        netbase.Destroy();
        netbase = new NetBase();
        Start();
    }
    #endregion ReStartGame

}
