/*
 * Drives the login scene's panels: account login, guest login by machine code, registration,
 * password recovery by email, a saved-account list with per-entry delete, server selection with a
 * live ping readout, and an app-update prompt. Button handlers copy the text fields into the
 * Account/Password or Reg_ fields and validate them with LoginCheck or RegisterCheck. They then
 * pass the credentials to NetControl's netbase, show the connecting indicator and call
 * ConnectAgent; results come back through public methods such as LoginSucessUpdate,
 * RegisterSucessUpdate and ReturnInformation. Init must run first, because it looks up every
 * widget and binds button callbacks by method name, and the handlers rely on the references it
 * stores. Update checks the login timeout and the network-interrupt flag every frame, and the
 * login window's sub-views are swapped by moving panels between local y 0 and y 1000 and by
 * changing which method BackToLoginBtn invokes.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class UILogin : UIBase
{
    /// <summary>
    /// Fixed base added to the per-character length in CalculateDeltaLength.
    /// </summary>
    private const float GolbalLength = 800f;

    //现在登录和注册界面显示的那个
    enum gamestart_flag
    {
        login_flag = 0,
        reg_flag = 1,
    };

    public bool Chosenet;

    /// <summary>
    /// Records which of the login or registration views was entered last; LoginInit sets login_flag
    /// and RegisterGame sets reg_flag.
    /// </summary>
    private gamestart_flag gamestartflag;

    private string Account = string.Empty;
    private string Password = string.Empty;
    private string User_Name = string.Empty;
    private byte User_sex;

    private string Reg_Account = string.Empty;
    private string Reg_Password = string.Empty;
    private string Reg_PasswordRepect = string.Empty;
    private string Reg_InviteCode = string.Empty;
    private string Reg_ErrorMsg = string.Empty;
	
	/// <summary>
	/// Mirrors whether ProtectWindow was last shown, so OpenCloseProtectWindow can ignore a request
	/// for the state it is already in.
	/// </summary>
	private bool isProtect;

    private UIBase.Panel LoginWindow;
    private UIBase.Panel RegistrationWindow;
    private UIBase.Panel ProtectWindow;

    private SpriteText Login_Title;
    private SpriteText ReturnInfoText;
    private SpriteText NoticeText;

    private MyTextField LoginAccount;
    private MyTextField LoginPW;

    private MyTextField InputAccount;
    private MyTextField InputPassWord;

    private UITextField InputName;

    private UIRadioBtn selectBoy;
    private UIRadioBtn selectGirl;

    private UIButton MacCodeLoginBtn;
    private bool ischangecursor;

    GameObject mText;
    bool b_NoteCanMove;
    float DeltaContentLength;

    private float Org_X_Pos = 496f;
    private float Cur_X_Pos = 496f;
    [SerializeField]
    private float PerFrameMovePos = 1f;

    private UIButton GameStartRightBtn;
    private UIButton GameStartLeftBtn;
    private UIButton GameStartBtn;
    private UIButton LoginWithFacebookButton;
    private UIPanel GameStartWindow;

    //这是寻找密码界面的那个按钮FindMyPassWord
    private bool IsFindMyPW;
    private MyTextField FindMyPwFld;
    private UIPanel FindPwPal;
    private UIButton ComFirmFindBtn;
	
	private string mPath = "UI/New 1024 Sprite Atlases/";

    //LoginAndAccounChangeFunctionPick
    private GameObject LoginFunctionPal;
    private GameObject AccontChangeFunctionPal;
    private UIButton ChangeAccountBtn;
    private UIButton BackToLoginBtn;
    private UIScrollList LocalAccountList;

    private GameObject AccountInfo_Item;

    /// <summary>
    /// True while the saved-account list replaces the login controls; Fun_BackToLoginBtn clears it
    /// and empties the list.
    /// </summary>
    private bool IsChangeAccount;

    private UIStateToggleBtn CurDelBtn;
    private UIButton CurDelClickBtn;
    private string cur_del_main_key;
    /// <summary>
    /// Index in LocalAccountList of the row waiting for delete confirmation, paired with
    /// cur_del_main_key; Fun_CancelDelAccount resets it to -1.
    /// </summary>
    private int cur_del_Item_key;
    /// <summary>
    /// True while one row's confirm-delete button is pulled into view and waits for a second click.
    /// </summary>
    private bool IsDeleBtnRota;

    //用来记录前一个按钮
    private string LastDelBtnName;

    //连接计时器
    private float mLoginInTimer;
    /// <summary>
    /// Gates UpdateLogInTimer; mLoginInTimer accumulates frame time only while this is true.
    /// </summary>
    private bool mCheckLogInTimer;
    /// <summary>
    /// IncreaseMessageCount raises this count and ReceiveMessage reads it. As a byte it wraps back
    /// to 0 after 255 in the default unchecked context, and LoginError sets it to zero.
    /// </summary>
    private byte mMessageCount;

    /// Used by RegistrationWindow
    //现在Login的信息没有return情况下的处理函数
    bool ReturnInfoIsSucess; //有些Return会显示不同窗口，所以要区分是谁发的Return

    private UIPanel SelectServerBar;
    private UIButton ChooseServerBtn;
    private UIButton ServerPingText;
    private UIButton UserAgreementBtn;
    private bool IsChoice;

public UIStateToggleBtn _passwordShow;
private SpriteText _controlText;
/// <summary>
/// Backing value for state; the state setter keeps it at 0 or 1.
/// </summary>
private int stateIndex;


private UIStateToggleBtn _GameStartTitle;

    /// <summary>
    /// Loop condition for PingConnect; StopPingServer clears it so a running probe loop exits at
    /// its next check.
    /// </summary>
    private bool m_PingSvr;
    /// <summary>
    /// The probe PingConnect is currently waiting on, kept so StopPingServer can destroy it.
    /// </summary>
    private Ping m_Ping;

    private static UILogin sInstance = null;

    /// <summary>
    /// Returns the cached component, or on first use looks it up on the object named "UI
    /// Container". It stays null when no such object or component exists; Init fills the cache from
    /// its own object.
    /// </summary>
    public static UILogin instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("UI Container");
                if (go != null)
                {
                    sInstance = go.GetComponent<UILogin>();
                }
            }
            return sInstance;
        }
    }

    /// <summary>
    /// Runs every frame, so the login timeout and the network-interrupt flag are acted on as soon
    /// as they change.
    /// </summary>
    void Update()
    {
        UpdateLogInTimer();
        NetworkinterruptCheck();
    }
	
    /// <summary>
    /// The order matters: LoginInit assigns GameStartWindow, which TitleInit reads.
    /// PasswordControlInit uses _passwordShow, a public field that nothing here assigns, so it must
    /// already be set.
    /// </summary>
    public override void Init()
    {
        if (sInstance == null)
        {
            sInstance = gameObject.GetComponent<UILogin>();
        }

        base.Init();

        LoginInit();

        PasswordControlInit();

        TitleInit();
    }

    void LoginInit()
    {
        AudioListener.volume = 1f;

        LoginWindow = FindPanel("Login Window");
        ProtectWindow = FindPanel("Protect Window");

        // Both fields are found by object name; if either object is missing, GetComponent is
        // called on null and throws, which stops the rest of initialisation.
        LoginAccount = GameObject.Find("AccountBox").GetComponent<MyTextField>();
        LoginPW = GameObject.Find("PassWordBox").GetComponent<MyTextField>();
        LoginAccount.Defount_txt = CatsGameDefines.UILoginAccountText;
        LoginPW.Defount_txt = CatsGameDefines.UILoginPasswordText;
        LocalizationManager.SetVersionFunctionControl(GameObject.Find("RegisterBtn"));

        // Each call binds a named button in the named panel to a handler of this class; the third
        // argument must match a handler method name defined below.
        SetButtonMedthod("Login Window", "LoginBtn", "LoginGame");
        SetButtonMedthod("Login Window", "RegisterBtn", "RegisterGame");
        SetButtonMedthod("Login Window", "FindPasswordBtn", "Click_FindPasswordBtn");
        SetButtonMedthod("Login Window", "MacLoginBtn", "LoginWithMac");
        SetButtonText("MacLoginBtn", CatsGameDefines.Mac_Login_ShowText);

        RegistrationWindow = FindPanel("Registration Window");
        InputAccount = GameObject.Find("InputAccount").GetComponent<MyTextField>();
        InputPassWord = GameObject.Find("InputPassWord").GetComponent<MyTextField>();
        InputAccount.Defount_txt = CatsGameDefines.UILoginAccountText;
        InputPassWord.Defount_txt = CatsGameDefines.UILoginPasswordText;

        SetButtonMedthod("Registration Window", "RegiCancelBtn", "RegiCancel");
        SetButtonMedthod("Registration Window", "RegiConfirmBtn", "RegiConfirm");
        SetButtonMedthod("Registration Window", "InputAccountColseBtn", "CloseInputClick");
        SetButtonMedthod("Registration Window", "InputPassWordColseBtn", "CloseInputClick");

        ShowTextInit();

        User_sex = 2;

        isProtect = false;

        gamestartflag = gamestart_flag.login_flag;

        ischangecursor = false;

        // These loaders must run before the coroutines below, because SetUpMyExceptionManager can
        // read BackToLoginBtn and the game-start buttons on its first step.
        LoadingPlayerSetting();
        LoadAccoutChange();
        LoadFindMyPassword();
        LoadGameStart();

        LoadSelectServer();

        // Loads a texture named after the renderer's first shared material from the mPath folder
        // under Resources and assigns it to that material; because the material is shared, the
        // change reaches every renderer that uses it.
        renderer.sharedMaterials[0].mainTexture = (Texture)Resources.Load(mPath + renderer.sharedMaterials[0].name, typeof(Texture));

        // Started last because a coroutine runs synchronously up to its first yield, and this one
        // may already touch the buttons found above.
        StartCoroutine(SetUpMyExceptionManager());
        StartCoroutine(SetUpL2WindowRelateUIOp());
    }

    void ShowTextInit()
    {
        GameObject.Find("LoginTextBG").GetComponent<SpriteText>().Text = CatsGameDefines.LoginBtnShowText;
        GameObject.Find("FastRegisterTextBG").GetComponent<SpriteText>().Text = CatsGameDefines.FastRegisterShowText;
        GameObject.Find("ConfirmLabel_BG").GetComponent<SpriteText>().Text = CatsGameDefines.RegisterRoleShowText;
        GameObject.Find("CancelLabel_BG").GetComponent<SpriteText>().Text = CatsGameDefines.UINoteDefaultConcelTitile;
        GameObject.Find("FindPasswordTextBG").GetComponent<SpriteText>().Text = CatsGameDefines.FindPasswordShowText;

        PreventEnthralment.Instance.ShowGameAdmonish(GameObject.Find("gameAdmonishTxt").GetComponent<SpriteText>());
    }

    /// <summary>
    /// Polls every 0.2 s, starting a fresh copy of itself each time, until UIL2TypeWindow reports
    /// IsStart; once it does, the chain simply ends.
    /// </summary>
    IEnumerator SetUpL2WindowRelateUIOp()
    {
        yield return new WaitForSeconds(0.2f);
        if (UIL2TypeWindow.instance.IsStart)
        {
        }
        else
        {
            StartCoroutine(SetUpL2WindowRelateUIOp());
        }
    }

#region AutoUIAdaption
    /// <summary>
    /// Waits in 0.02 s steps until MyExceptionManager reports IsStart. It then asks it to adapt the
    /// listed buttons, passing either a transform with its width or an object name with a fixed
    /// width, and finally reparents the game-start side buttons.
    /// </summary>
    IEnumerator SetUpMyExceptionManager()
    {
        if (MyExceptionManager.instance.IsStart)
        {
            MyExceptionManager.instance.UIAutoAdaption(BackToLoginBtn.transform, BackToLoginBtn.width);
            MyExceptionManager.instance.UIAutoAdaption("RegisterBtn", 172);
            MyExceptionManager.instance.UIAutoAdaption("RegiCancelBtn", 172);
            MyExceptionManager.instance.UIAutoAdaption("UserAgreementBtn", 122);
            MyExceptionManager.instance.UIAutoAdaption("PrivacyAgreementBtn", 122);
            MyExceptionManager.instance.UIAutoAdaption("ChooseSeverBtn", 122);
            MyExceptionManager.instance.UIAutoAdaption("ServerPingText", 122);

            AfterUIAption();

            yield return new WaitForSeconds(0.02f);
        }
        else
        {
            yield return new WaitForSeconds(0.02f);
            StartCoroutine(SetUpMyExceptionManager());
        }
    }

    void AfterUIAption()
    {
        // Runs after the adaptation calls; both side buttons are moved under the GameStart Window
        // object so that they follow that panel's transform.
        GameStartLeftBtn.transform.parent = GameObject.Find("GameStart Window").transform;
        GameStartRightBtn.transform.parent = GameObject.Find("GameStart Window").transform;
    }
#endregion

#region LoadingPlayerSetting
    void LoadingPlayerSetting()
    {
    }
#endregion

#region broadcast

    public void SetBroadContent(string param_content)
    {
        // Empty content is ignored, and anything else goes to the UIL2Broad view through
        // BaseUIContent.SelectOne. A null argument throws on the Equals call.
        if (param_content.Equals(string.Empty))
        {
            return;
        }
        BaseUIContent.SelectOne("UIL2Broad", param_content);
    }

    void CalculateDeltaLength(string param_content)
    {
        int CharSize = 20;

        // Example: a 10-character text gives 800 + 10 * 20 = 1000.
        DeltaContentLength = GolbalLength + (param_content.Length * CharSize);
    }

#endregion

    /// <summary>
    /// Stores the credentials without touching the text fields; LoginSucessUpdate later saves these
    /// values to the account history.
    /// </summary>
    public void SetAccountAndPassword(string account, string password)
    {
        Account = account;
        Password = password;
    }

/*Begin >>>>>>>>>>>>>> Game Start Set and Fun **********************************************************/
    //LoginGame , Game Start Set ,   相关
    //Input Account and Pw To Start A Game Test
    //Set Game Version OR Id Or Sth Else
    //use "Click_AccountCenter" At Button

    public void Fun_Login(bool IsGuestAccount)
    {
        // Shared entry for the Start Game button and guest login. The guest branch needs a machine
        // code other than the literal "null" and sends only that. Otherwise it reuses the last
        // successful account and password from GameData, raises the protect window and sends them
        // with the machine code. Both branches then show the connecting indicator and open the
        // connection.
        CatsGameDefines.loginMode = CatsGameDefines.LoginMode.AddiTools_Platform;

        // Login paths set 0 here, while RegiConfirm sets 1.
        NetControl.instance.netbase.m_NetConnectFor = 0;

        if (IsGuestAccount)
        {
            if (CatsGameDefines.CurMac_Code == "null")
            {
                //没有获取到历史Mac
                MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.NO_MACHINE_CODE);
                return;
            }
            NetControl.instance.netbase.SetANIsGuest(true);
            NetControl.instance.netbase.SetANMac_Code(CatsGameDefines.CurMac_Code);
        }
        else
        {
            Account = GameData.instance.LastSucuessAccount;
            Password = GameData.instance.LastSucessPw;
            OpenCloseProtectWindow(true);
            //设置连接信息
            NetControl.instance.netbase.SetANMac_Code(CatsGameDefines.CurMac_Code);
            NetControl.instance.netbase.SetANIsGuest(false);
            NetControl.instance.netbase.SetANPW(Account, Password);
        }
        MyExceptionManager.instance.OPCloseConectingWaiting(true);
        NetControl.instance.ConnectAgent();

    }

    /// <summary>
    /// Write-only; each set finds the version label by name and puts a V before the value.
    /// </summary>
    string GameVersion
    {
        set
        {
            GameObject.Find("GameStartVersionText").GetComponent<SpriteText>().Text = "V" + value;
        }
    }

    string GamePlayerAcc
    {
        set
        {
            GameObject.Find("GameStartCurAccontText").GetComponent<SpriteText>().Text = value;
        }
    }

    /// <summary>
    /// Finds the game-start panel and its buttons and binds each button to a handler through
    /// scriptWithMethodToInvoke and methodToInvoke. The account label is filled only when GameData
    /// holds a positive last successful ID.
    /// </summary>
    void LoadGameStart()
    {
        GameStartWindow = GameObject.Find("GameStart Window").GetComponent<UIPanel>();

        GameStartLeftBtn = GameObject.Find("GameStartLeftBtn").GetComponent<UIButton>();
        GameStartLeftBtn.scriptWithMethodToInvoke = this;
        GameStartLeftBtn.methodToInvoke = "GetMoreGameFunc";
        GameStartLeftBtn.Text = CatsGameDefines.ViemWebSiteShowText;

        GameStartRightBtn = GameObject.Find("GameStartRightBtn").GetComponent<UIButton>();
        GameStartRightBtn.scriptWithMethodToInvoke = this;
        GameStartRightBtn.methodToInvoke = "Click_AccountCenter";
        GameStartRightBtn.Text = CatsGameDefines.AccountInfoShowText;
        LocalizationManager.SetVersionFunctionControl(GameStartRightBtn);

        GameStartBtn = GameObject.Find("GameStartBtn").GetComponent<UIButton>();
        GameStartBtn.scriptWithMethodToInvoke = this;
        GameStartBtn.methodToInvoke = "Click_StartGame";
        GameStartBtn.Text = CatsGameDefines.StartGameShowText;
        LocalizationManager.SetVersionFunctionControl(GameStartBtn.gameObject);

        GameVersion = "1.36.2";

        LoginWithFacebookButton = GameObject.Find("LoginWithFacebook").GetComponent<UIButton>();
        LoginWithFacebookButton.scriptWithMethodToInvoke = this;
        LoginWithFacebookButton.methodToInvoke = "RequestLoginWithFacebook";
        LocalizationManager.SetVersionFunctionControl(LoginWithFacebookButton);

        if (GameData.instance.LastSucessID > 0)
        {
            GamePlayerAcc = GameData.instance.LastSucessID.ToString();
        }
    }

    void OpGameStart()
    {
        OPCloseGameStart(true);
    }

    void CloseGameStart()
    {
        OPCloseGameStart(false);
    }

    /// <summary>
    /// true plays the App_show transition, and false slides the panel out with Left_Hide.
    /// </summary>
    void OPCloseGameStart(bool isshow)
    {
        if (isshow)
        {
            GameStartWindow.StartTransition(UIPanelManager.SHOW_MODE.App_show);
        }
        else
        {
            GameStartWindow.StartTransition(UIPanelManager.SHOW_MODE.Left_Hide);
        }
    }

    public void Click_AccountCenter(UIButton btn)
    {
        OPAccoutCenter();
    }


    public void Click_StartGame(UIButton btn)
    {
        // In the Korea game version this button does nothing. Elsewhere it logs in as a guest or
        // with the saved account, depending on GameData.IsGuestAccount.
        if(CatsGameDefines.GameVersion == EGameVersion.Korea)
            return;

        Fun_Login(GameData.instance.IsGuestAccount);
    }

    public void GetMoreGameFunc(UIButton btn)
    {

    }

    // Facebook 登录: 没有登录上时和其他登录失败一样提示
    public void RequestLoginWithFacebook(UIButton btn)
    {
        SignInService.SignIn(OnFacebookSignIn);
    }

    void OnFacebookSignIn(bool isSignedIn)
    {
        // A successful sign-in needs no handling in this class. A failure goes through
        // OpenCloseReturnInfoWindow, which also closes the waiting indicator and the protect
        // window.
        if (!isSignedIn)
        {
            OpenCloseReturnInfoWindow(true, false, CatsGameDefines.FacebookLoginFail);
        }
    }

    /// <summary>
    /// Swaps the game-start panel for the login window and fills the fields with the last
    /// successful credentials unless the player was a guest. It also points the back button at
    /// Click_ReturnAtLogin so that it returns to game start.
    /// </summary>
    void OPAccoutCenter()
    {
        CloseGameStart();
        if (!GameData.instance.IsGuestAccount)
        {
            UpdateLoginText(GameData.instance.LastSucuessAccount, GameData.instance.LastSucessPw);
        }
        OpenCloseLoginWindow(true, true);
        BackToLoginBtn.methodToInvoke = "Click_ReturnAtLogin";
    }

    void CloseAccounCenter()
    {
        OpenCloseLoginWindow(false, false);
    }

    public void Click_ReturnAtLogin(UIButton btn)
    {
        CloseAccounCenter();
        OpGameStart();
    }
/*End<<<<<<<<<<<<<<<<<*******************************************************Game Start Set and Fun*/


#region LoginBtnFunction

    void Fun_BackToLoginBtn()
    {
        // Leaves whichever sub-view is open, recovery or saved accounts, and restores the login
        // controls. Every handler that opens a sub-view calls this first, so at most one of
        // IsFindMyPW and IsChangeAccount is true at a time.
        if (IsFindMyPW)
        {
            OpClothFindMyPw(false);
            BackToLoginBtn.methodToInvoke = "Click_ReturnAtLogin";
            IsFindMyPW = false;
        }
        if (IsChangeAccount)
        {
            IsDeleBtnRota = false;
            // Moving the two panels between y 0 and y 1000 is how they swap places. The list is
            // emptied so that the next opening rebuilds it from GameData.
            LoginFunctionPal.transform.localPosition = new Vector3(0, 0, 0);
            AccontChangeFunctionPal.transform.localPosition = new Vector3(0, 1000, 0);
            LocalAccountList.ClearList(true);
            BackToLoginBtn.methodToInvoke = "Click_ReturnAtLogin";
            IsChangeAccount = false;
        }
    }

    //For Play As Guest Test
    public void LoginWithMac(IUIObject btn)
    {
        // Guest login; Fun_Login stops early with a message when no machine code is recorded.
        GameData.instance.ClearLaseAccounInfo();
        Fun_Login(true);
    }

    public void LoginGame(UIButton btn)
    {
        // Reads the fields at click time; LoginCheck validates these copies and LoginSucessUpdate
        // later stores them.
        Account = LoginAccount.Text;
        Password = LoginPW.Text;
        NetControl.instance.netbase.m_NetConnectFor = 0;

        if (!LoginCheck())
        {
            return;
        }
        LoginWithAccount();
    }

    /// <summary>
    /// Mac (guest) logins skip saving, so only account logins reach the history list. With isshow
    /// and IsToLeft both false, the login window slides out to the right.
    /// </summary>
    public void LoginSucessUpdate(bool IsMacLogin)
    {
        if (!IsMacLogin)
        {
            GameData.instance.SetLastSucessAccount(Account, Password);
            CommitLoginSetting(Account, Password);
        }
        OpenCloseLoginWindow(false, false);
    }

    public void LoginFailUpdate()
    {
        // Clears the game-start account label after a failed login.
        GamePlayerAcc = string.Empty;
    }

    void UpdateLoginText(string acc, string pw)
    {
        LoginAccount.Text = acc;
        LoginPW.Text = pw;
    }

    #region UILOGIN After Net Control and return Info
    /// <summary>
    /// Same connection setup as the account branch of Fun_Login, but it uses the values just typed
    /// and does not raise the protect window.
    /// </summary>
    void LoginWithAccount()
    {
        NetControl.instance.netbase.m_NetConnectFor = 0;
        NetControl.instance.netbase.SetANMac_Code(CatsGameDefines.CurMac_Code);
        NetControl.instance.netbase.SetANIsGuest(false);
        NetControl.instance.netbase.SetANPW(Account, Password);
        MyExceptionManager.instance.OPCloseConectingWaiting(true);
        NetControl.instance.ConnectAgent();
    }
    #endregion
#endregion

#region FindBackPassWord

    void LoadFindMyPassword()
    {
        FindPwPal = GameObject.Find("FindPwPal").GetComponent<UIPanel>();
        FindMyPwFld = GameObject.Find("FindMyPwFld").GetComponent<MyTextField>();
        FindMyPwFld.show_text.Text = CatsGameDefines.FindPwDefountText;

        ComFirmFindBtn = GameObject.Find("ComFirmFindBtn").GetComponent<UIButton>();
        ComFirmFindBtn.Text = CatsGameDefines.LoginFindPWComFirmText;
        ComFirmFindBtn.scriptWithMethodToInvoke = this;
        ComFirmFindBtn.methodToInvoke = "ComFirmClick_FindMyPassWord";
    }

    /// <summary>
    /// Closes any other sub-view, then shows the recovery panel with an empty field. The back
    /// button now calls Click_BackToLoginBtn, which closes the panel again through
    /// Fun_BackToLoginBtn.
    /// </summary>
    public void Click_FindPasswordBtn(UIButton btn)
    {
        Fun_BackToLoginBtn();
        IsFindMyPW = true;
        BackToLoginBtn.methodToInvoke = "Click_BackToLoginBtn";
        OpClothFindMyPw(true);
        FindMyPwFld.Text = string.Empty;
    }

    void OpClothFindMyPw(bool istrue)
    {
        // Showing hides ChangeAccountBtn, reveals BackToLoginBtn and moves the login controls to y
        // 1000. Hiding restores ChangeAccountBtn and the controls but leaves BackToLoginBtn as it
        // is.
        if (istrue)
        {
            istrue = true;
            BackToLoginBtn.Hide(false);
            ChangeAccountBtn.Hide(true);
            FindPwPal.StartTransition(UIPanelManager.SHOW_MODE.App_show);
            LoginFunctionPal.transform.localPosition = new Vector3(0, 1000, 0);
        }
        else
        {
            istrue = false;
            ChangeAccountBtn.Hide(false);
            FindPwPal.StartTransition(UIPanelManager.SHOW_MODE.Left_Hide);
            LoginFunctionPal.transform.localPosition = new Vector3(0, 0, 0);
        }
    }
    
    public void ComFirmClick_FindMyPassWord(UIButton btn)
    {
        // The request is sent only when the text passes the email-format check; otherwise the
        // account-format notice is shown.
        if (DataAnalysis.CheackEmailFormat(FindMyPwFld.Text))
        {
            NetControl.instance.FindMyPassWord(FindMyPwFld.Text);
        }
        else
        {
            OpenCloseNoticeWindow(true, CatsGameDefines.Register_Account_Check_Note);
        }
    }

    /// <summary>
    /// Called on a server reply; it only closes the recovery panel and leaves IsFindMyPW set until
    /// the back button is used.
    /// </summary>
    public void ReponseServer_FindMyPassword()
    {
        OpClothFindMyPw(false);
    }

#endregion

#region ChangeAccountHistory
    /// <summary>
    /// Finds the two swapping panels, the account list and the row prefab loaded from Resources,
    /// and wires the history, back and login-setting buttons.
    /// </summary>
    void LoadAccoutChange()
    {
        IsChangeAccount = false;

        LoginFunctionPal = GameObject.Find("LoginFunctionPal");
        AccontChangeFunctionPal = GameObject.Find("AccontChangeFunctionPal");
        ChangeAccountBtn = GameObject.Find("ChangeAccountBtn").GetComponent<UIButton>();
        ChangeAccountBtn.scriptWithMethodToInvoke = this;
        ChangeAccountBtn.methodToInvoke = "Click_ChangeAccountBtn";
        ChangeAccountBtn.Text = CatsGameDefines.LoginHistoryShowText;
        ChangeAccountBtn.Hide(false);

        BackToLoginBtn = GameObject.Find("BackToLoginBtn").GetComponent<UIButton>();
        BackToLoginBtn.scriptWithMethodToInvoke = this;
        BackToLoginBtn.methodToInvoke = "Click_BackToLoginBtn";
        BackToLoginBtn.Text = CatsGameDefines.UINoteDefaultConcelTitile;

        LocalAccountList = GameObject.Find("LocalAccountList").GetComponent<UIScrollList>();
        AccountInfo_Item = (GameObject)Resources.Load("New Prefab/public/AccountInfo Item");

        SetButtonMedthod("Login Window", "Login Setting Btn", "LoginSettingClick");
    }

    /// <summary>
    /// Builds one list row per saved account in GameData.AccounDict. Each row's data holds the
    /// account's MainKey and its select button holds the account text. Its confirm-delete button
    /// starts pushed back to z -1000. Rows are inserted at index 0, so the list shows them in the
    /// reverse of the dictionary's enumeration order.
    /// </summary>
    public void Click_ChangeAccountBtn(UIButton btn)
    {
        Fun_BackToLoginBtn();
        IsChangeAccount = true;

        BackToLoginBtn.methodToInvoke = "Click_BackToLoginBtn";

        LoginFunctionPal.transform.localPosition = new Vector3(0, 1000, 0);
        AccontChangeFunctionPal.transform.localPosition = new Vector3(0, 0, 0);
        foreach (GameData.CtAccounINFO ainfo in GameData.instance.AccounDict.Values)
        {
            UIListItemContainer AccItem = ((GameObject)Instantiate(AccountInfo_Item)).GetComponent<UIListItemContainer>();
            AccItem.Text = ainfo.Account;
            AccItem.Data = ainfo.MainKey;
            UIStateToggleBtn DelMyAcc = AccItem.transform.FindChild("DelAccountInfoBtn").gameObject.GetComponent<UIStateToggleBtn>();
            DelMyAcc.Data = ainfo.MainKey;
            DelMyAcc.SetValueChangedDelegate(Click_DelAccontInfo);
            // Adds the current row count to the toggle's name so CheckIfSameButton can tell rows
            // apart; for example, the third row built gets 2.
            DelMyAcc.name += LocalAccountList.Count;

            UIButton SelectBtn = AccItem.transform.FindChild("SelectAccInfoBtn").gameObject.GetComponent<UIButton>();
            SelectBtn.Data = ainfo.Account;
            SelectBtn.scriptWithMethodToInvoke = this;
            SelectBtn.methodToInvoke = "Click_SelectAccountInfo";
            UIButton DelCurAccBtn = AccItem.transform.FindChild("DelAccountBtn").gameObject.GetComponent<UIButton>();
            DelCurAccBtn.transform.localPosition = new Vector3(0, 0, -1000);
            DelCurAccBtn.Text = CatsGameDefines.Delete_Btn_Show_Text;
            DelCurAccBtn.scriptWithMethodToInvoke = this;
            DelCurAccBtn.methodToInvoke = "Click_ComFirmDelAccontInfo";

            LocalAccountList.InsertItem(AccItem, 0);
        }
    }

    // 登录设置按钮: 打开或收起保存的账号列表
    public void LoginSettingClick(UIButton btn)
    {
        if (IsChangeAccount)
        {
            Fun_BackToLoginBtn();
        }
        else
        {
            Click_ChangeAccountBtn(btn);
        }
    }

    public void Click_SelectAccountInfo(UIButton btn)
    {
        // Select buttons carry the account text rather than the MainKey. That text goes to
        // GameData.IsContainSetCurAccout, and the fields are then filled from GameData.CurCount
        // and CurPW.
        string CurKey = (string)btn.Data;
        GameData.instance.IsContainSetCurAccout(CurKey);
        Fun_BackToLoginBtn();
        UpdateLoginText(GameData.instance.CurCount, GameData.instance.CurPW);
    }

    /// <summary>
    /// The first click on a row's delete toggle sets it to state 1, records the row's MainKey and
    /// index, and pulls that row's confirm button forward to (420, 0, -10). A second click on the
    /// same toggle cancels. CheckIfSameButton runs first, so a click on another row's toggle
    /// cancels the pending row and then arms the new one.
    /// </summary>
    public void Click_DelAccontInfo(IUIObject btn)
    {
        CheckIfSameButton(btn);
        if (!IsDeleBtnRota)
        {
            IsDeleBtnRota = true;
            CurDelBtn = (UIStateToggleBtn)btn;
            CurDelBtn.SetState(1);

            cur_del_main_key = (string)((IEZDragDrop)btn).Data;

            // Scans every row and keeps the last index whose data equals the key; RemoveItem uses
            // that index when the deletion is confirmed.
            for (int i = 0; i < LocalAccountList.Count; i++)
            {
                UIListItemContainer item = LocalAccountList.GetItem(i) as UIListItemContainer;
                if ((string)item.Data == cur_del_main_key)
                {
                    cur_del_Item_key = i;
                }
            }
            CurDelClickBtn = btn.transform.parent.FindChild("DelAccountBtn").gameObject.GetComponent<UIButton>();
            CurDelClickBtn.transform.localPosition = new Vector3(420, 0, -10);
        }
        else
        {
            Fun_CancelDelAccount();
        };
    }

    /// <summary>
    /// Undoes the arming: pushes the confirm button back, returns the toggle to state 0 and clears
    /// the pending key and index.
    /// </summary>
    void Fun_CancelDelAccount()
    {
        IsDeleBtnRota = false;
        CurDelClickBtn.transform.localPosition = new Vector3(420, 0, -1000);
        CurDelBtn.SetState(0);
        cur_del_main_key = string.Empty;
        cur_del_Item_key = -1;
    }

    /// <summary>
    /// Removes the armed row from the list and its entry from GameData; when the last row is gone,
    /// Fun_BackToLoginBtn brings the login controls back.
    /// </summary>
    public void Click_ComFirmDelAccontInfo(UIButton btn)
    {
        IsDeleBtnRota = false;
        LocalAccountList.RemoveItem(cur_del_Item_key, true);
        GameData.instance.DeleteOneConuntInfo(cur_del_main_key);
        if (LocalAccountList.Count == 0)
        {
            Fun_BackToLoginBtn();
        }
    }

    public void Click_BackToLoginBtn(UIButton btn)
    {
        Fun_BackToLoginBtn();
    }

    /// <summary>
    /// Saves the pair into GameData's account history and makes it the current account; used both
    /// after a successful login and after registration.
    /// </summary>
    public void CommitLoginSetting(string acc, string pw)
    {
        //！！！！！！！！Set The Account Info !!!!!!!!//
        GameData.instance.CreatAcountInfo(acc, pw);
        GameData.instance.CurCount = acc;
        GameData.instance.CurPW = pw;
    }

    /// <summary>
    /// Remembers the name of the last delete toggle clicked. A click on a toggle with a different
    /// name while one is armed cancels the armed one first.
    /// </summary>
    void CheckIfSameButton(IUIObject btn)
    {
        if (LastDelBtnName == string.Empty)
        {
            IsDeleBtnRota = false;
        }

        if (btn.name != LastDelBtnName)
        {
            if (IsDeleBtnRota)
            {
                Fun_CancelDelAccount();
            }
        }
        LastDelBtnName = btn.name;
    }

#endregion

#region  Regist_Function

    /// <summary>
    /// Clears the registration fields and slides back from registration to the login window.
    /// </summary>
    public void RegiCancel(UIButton btn)
    {
        ResetRegText();
        OpenCloseRegistrationWindow(false);
        OpenCloseLoginWindow(true, true);
    }

    /// <summary>
    /// Validates the typed account and password, then sends them with Reg_InviteCode over a
    /// connection marked 1 and shows the connecting indicator.
    /// </summary>
    public void RegiConfirm(UIButton btn)
    {
        Reg_Account = InputAccount.Text;
        Reg_Password = InputPassWord.Text;
        NetControl.instance.netbase.m_NetConnectFor = 1;
        if (!RegisterCheck())
        {
            return;
        }
        NetControl.instance.netbase.SetUserAccount(Reg_Account, Reg_Password, Reg_InviteCode);
        MyExceptionManager.instance.OPCloseConectingWaiting(true);
        NetControl.instance.ConnectAgent();
    }

    // 输入框旁的清除按钮: 清空它那一栏
    public void CloseInputClick(UIButton btn)
    {
        // Any button whose name is not InputAccountColseBtn clears the password field.
        if (btn.name == "InputAccountColseBtn")
        {
            InputAccount.Text = string.Empty;
        }
        else
        {
            InputPassWord.Text = string.Empty;
        }
    }

    //Clear Input Text
    public void ResetRegText()
    {
        // Turns off masking on the first SpriteText found under the account field, then clears
        // both fields.
        SpriteText obj = (SpriteText)InputAccount.GetComponentInChildren(typeof(SpriteText));
        obj.password = false;
        InputAccount.Text = string.Empty;
        InputPassWord.Text = string.Empty;
    }

    /// <summary>
    /// Leaves any login sub-view and slides the login window out to the left. It then shows the
    /// registration window with its email notice and records reg_flag.
    /// </summary>
    public void RegisterGame(UIButton btn)
    {
        Fun_BackToLoginBtn();
        OpenCloseLoginWindow(false, true);
        OpenCloseRegistrationWindow(true);
        gamestartflag = gamestart_flag.reg_flag;
    }

    //Return Info By Net Control
    public void RegisterSucessUpdate()
    {
        // After a successful registration the new credentials are saved as the current account and
        // copied into the login fields.
        CommitLoginSetting(Reg_Account, Reg_Password);
        LoginAccount.Text = Reg_Account;
        LoginPW.Text = Reg_Password;
    }
#endregion

#region LoginLinkWait

    /// <summary>
    /// Restarts the count without changing whether the timer runs.
    /// </summary>
    public void ResetLogInTime()
    {
        mLoginInTimer = 0;
    }

    /// <summary>
    /// Called every frame from Update. Frame time accumulates while the timer is on; once it passes
    /// CatsGameDefines.LOGIN_TIME, LoginError shows the relogin message and switches the timer off,
    /// so the error fires once per start.
    /// </summary>
    public void UpdateLogInTimer()
    {
        if (mCheckLogInTimer)
        {
            mLoginInTimer += Time.deltaTime;
            if (mLoginInTimer > CatsGameDefines.LOGIN_TIME)
            {
                LoginError();
            }
        }
    }

    public void StartLogInTimer()
    {
        mCheckLogInTimer = true;
        mLoginInTimer = 0;
    }

    public void CloseLogInTimer()
    {
        mCheckLogInTimer = false;
    }

    public void IncreaseMessageCount()
    {
        mMessageCount++;
    }

    /// <summary>
    /// Counts 0 and 1 give false; 2 and above give true.
    /// </summary>
    public bool ReceiveMessage()
    {
        if (mMessageCount >= 2)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    //Time Out Account LogIn Error
    public void LoginError()
    {
        // Also resets the message count, so ReceiveMessage starts from zero for the next attempt.
        OpenCloseReturnInfoWindow(true, false, CatsGameDefines.NETWORK_INTERRUPT_RELOGIN);
        mLoginInTimer = 0;
        mCheckLogInTimer = false;
        mMessageCount = 0;
    }
#endregion

#region ReturnInfo And UI PAL Change

    /// <summary>
    /// Common close-out after a reply: lowers the protect window and the connecting indicator. Only
    /// when the reply was marked successful are the registration fields cleared and the view
    /// returned from registration to the login window.
    /// </summary>
    public void ReturnInfoFunciton()
    {
        OpenCloseProtectWindow(false);
        MyExceptionManager.instance.OPCloseConectingWaiting(false);
        if (ReturnInfoIsSucess)
        {
            ResetRegText();
            InputAccount.Text = string.Empty;
            InputPassWord.Text = string.Empty;
            OpenCloseRegistrationWindow(false);
            OpenCloseLoginWindow(true, true);
        }
    }

    /// <summary>
    /// isshow true plays App_show; otherwise IsToLeft chooses between Left_Hide and Right_Hide.
    /// </summary>
    void OpenCloseLoginWindow(bool isshow, bool IsToLeft)
    {
        if (isshow)
        {
            LoginWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.App_show);
        }
        else if (IsToLeft)
        {
            LoginWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Left_Hide);
        }
        else
        {
            LoginWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Right_Hide);
        }
    }

    /// <summary>
    /// Does nothing when isshow is false. The success flag must be stored before ReturnInfoFunciton
    /// reads it; after that the message is queued through MyExceptionManager.
    /// </summary>
    public void OpenCloseReturnInfoWindow(bool isshow, bool issuccee, string returnInfo)
    {
        if (isshow)
        {
            MyExceptionManager.instance.OPCloseConectingWaiting(false);
            ReturnInfoIsSucess = issuccee;
            ReturnInfoFunciton();
            MyExceptionManager.instance.ShowOneMessageToScreenAtSceneStart(returnInfo);
        }
    }

    //For ReceiveInit and Send Get VersionInfo Request
    public void OpenVersionUpdateInfoWindow(bool isshow, bool issuccee, string returnInfo)
    {
        // Queues a two-button note; confirm starts the update-URL lookup, and cancel runs
        // ReturnInfoFunciton with the flag stored here.
        if (isshow)
        {
            ReturnInfoIsSucess = issuccee;
            UINoteWindow TmpRecNote = new UINoteWindow();
            TmpRecNote.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            TmpRecNote.note1 = returnInfo;
            TmpRecNote.UINoteWindowComFirmDele = OpenVersionUpdateWeb;
            TmpRecNote.UINoteWindowCancelDele = ReturnInfoFunciton;
            UINoteWindow.instance.AddOneShowToNoteList(TmpRecNote);
        }
    }

    public void OpenVersionUpdateWeb()
    {
        StartCoroutine(GetVersionInfoAndDownLoad());
    }

    /// <summary>
    /// Posts the server name as UTF-8 bytes to CatsGameDefines.WEB_INFO_GET, URL-unescapes the
    /// reply and parses it as JSON. A Result of OK stores DownAddr as the update URL. Any other
    /// Result queues the update prompt again with a failure text and stops, and an exception is
    /// logged and also stops the coroutine.
    /// </summary>
    IEnumerator GetVersionInfoAndDownLoad()
    {
        byte[] bs = System.Text.Encoding.UTF8.GetBytes(CatsGameDefines.GAME_SERVER_NAME);
        WWW request = new WWW(CatsGameDefines.WEB_INFO_GET, bs);
        yield return request;
        try
        {
            // When the request reports an error, none of this runs and the stored update URL stays
            // as it was, but the Android step below still executes.
            if (string.IsNullOrEmpty(request.error))
            {
                string result = WWW.UnEscapeURL(request.text);
                Dictionary<string, object> info = CalneTia.MiniJSON.Json.Deserialize(result) as Dictionary<string, object>;
                string infoCode = (string)info["Result"];
                Debuger.Log("infoCode:" + infoCode);
                if (infoCode.Equals("OK"))
                {
                    Debuger.Log("---------------------- Request Sucess ----------------------");
                    Debuger.Log("url:" + (string)info["DownAddr"]);
                    CatsGameDefines.GAME_VERSIN_UPDATE_URL = (string)info["DownAddr"];
                }
                else
                {
                    instance.OpenVersionUpdateInfoWindow(true, false, CatsGameDefines.WarnGetVersionURLFailed);
                    yield break;
                }
            }
        }
        catch (Exception e)
        {
            Debuger.Log("Get info Exception : " + e.Message);
            yield break;
        }
        yield return null;
        // On Android the current activity is fetched from UnityPlayer through JNI and its OpenURL
        // method is called with the update URL; other platforms do nothing more.
        if (Application.platform == RuntimePlatform.Android)
        {
            #region 安卓下核心代码
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("OpenURL", CatsGameDefines.GAME_VERSIN_UPDATE_URL);
            #endregion
        }
    }
#region UINotice And ProtectWindow

    /// <summary>
    /// Only isshow true has an effect; the message is shown through MyExceptionManager.
    /// </summary>
    void OpenCloseNoticeWindow(bool isshow, string noticeMsg)
    {
        if (isshow)
        {
            MyExceptionManager.instance.ShowOneMessageToScreenAtSceneStart(noticeMsg);
        }
    }

    /// <summary>
    /// Opening also shows the email reminder; closing slides the window out to the left.
    /// </summary>
    void OpenCloseRegistrationWindow(bool isshow)
    {
        if (isshow)
        {
            MyExceptionManager.instance.ShowOneMessageToScreenAtSceneStart(CatsGameDefines.EMailImprotantNote);
            RegistrationWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.App_show);
        }
        else
        {
            RegistrationWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Left_Hide);
        }
    }
#endregion
    public void OpenCloseProtectWindow(bool isshow)
    {
        // A request that matches isProtect is skipped so the transition does not replay; the flag
        // is updated only after a transition starts.
        if (isProtect == isshow)
        {
            return;
        }

        if (isshow)
        {
            ProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.App_show);
        }
        else
        {
            ProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Left_Hide);
        }
        isProtect = isshow;
    }

#endregion

#region BroadCast


    public void NetworkinterruptCheck()
    {
        // Runs each frame. The netbase flag is cleared before the message is shown, so one
        // interruption produces one message.
        if (!NetControl.instance.netbase.isNetWorkInterrupt) return;

        NetControl.instance.netbase.isNetWorkInterrupt = false;


        OpenCloseReturnInfoWindow(true, false, CatsGameDefines.LOGIN_CHECK_NETWORK_LINK);
    }
#endregion
    #region Common_Check_Function

    public void ReturnInformation(bool issuccee, string returnInfo)
    {
        // With issuccee true, ReturnInfoFunciton also takes the view from registration back to the
        // login window.
        OpenCloseReturnInfoWindow(true, issuccee, returnInfo);
    }

    //For Recevice NT_CREATEROLE_FAIL Message
    public void CreateRoleFail(string ErrorMsg)
    {
        OpenCloseReturnInfoWindow(true, false, ErrorMsg);
    }

    /// <summary>
    /// The account must pass DataAnalysis.CheackEmailFormat and the password needs at least six
    /// characters; the first rule that fails shows its notice and returns false.
    /// </summary>
    bool LoginCheck()
    {
        if (!DataAnalysis.CheackEmailFormat(Account))
        {
            OpenCloseNoticeWindow(true, CatsGameDefines.Register_Account_Check_Note);
            return false;
        }
        if (!PasswordCheck(Password))
        {
            OpenCloseNoticeWindow(true, CatsGameDefines.Register_PassWord_Check_Note);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same two rules as LoginCheck, applied to the registration copies.
    /// </summary>
    bool RegisterCheck()
    {
        if (!DataAnalysis.CheackEmailFormat(Reg_Account))
        {
            OpenCloseNoticeWindow(true, CatsGameDefines.Register_Account_Check_Note);
            return false;
        }
        if (!PasswordCheck(Reg_Password))
        {
            OpenCloseNoticeWindow(true, CatsGameDefines.Register_PassWord_Check_Note);
            return false;
        }
        return true;
    }

    bool PasswordCheck(string pw)
    {
        // Checks length only: "abc12" (5 characters) fails and "abc123" (6) passes.
        return pw.Length >= 6 ? true : false;
    }

    bool InviteCodeCheck(string intcode)
    {
        return true;
    }

#endregion
#region SelectServer

    /// <summary>
    /// Shows the currently chosen server name and hides the ping readout until a server is picked.
    /// Also wires the user and privacy agreement buttons.
    /// </summary>
    void LoadSelectServer()
    {
        SetButtonMethodInCurScript("ChooseSeverBtn", "SelectServerClick");
        ChooseServerBtn = GameObject.Find("ChooseSeverBtn").GetComponent<UIButton>();
        ChooseServerBtn.Text = ChooseServerItem.GetServerItemName();
        ServerPingText = GameObject.Find("ServerPingText").GetComponent<UIButton>();
        ServerPingText.gameObject.SetActive(false);

        //UserAgreement
        SetButtonText("UserAgreementBtn", CatsGameDefines.UserAgreementText);
        SetButtonMethodInCurScript("UserAgreementBtn", "UserAgreeClick");
        UserAgreementBtn = GameObject.Find("UserAgreementBtn").GetComponent<UIButton>();

        UIButton PrivacyAgreementBtn = GameObject.Find("PrivacyAgreementBtn").GetComponent<UIButton>();
        PrivacyAgreementBtn.Text = CatsGameDefines.UsePrivacyAgreement;
        PrivacyAgreementBtn.scriptWithMethodToInvoke = this;
        PrivacyAgreementBtn.methodToInvoke = "PrivacyAgreeClick";
        LocalizationManager.SetVersionFunctionControl(PrivacyAgreementBtn.gameObject);

        IsChoice = false;
    }

    /// <summary>
    /// Updates the server label, falling back to a lookup by name when the button reference is
    /// null, and points NetControl at the chosen server and port. It then places the ping readout
    /// 40 units below the user-agreement button and restarts the ping loop.
    /// </summary>
    public void SetServerChoice(ChooseServerItem choice)
    {
        if (ChooseServerBtn != null)
        {
            ChooseServerBtn.Text = choice.Name;
        }
        else
        {
            SetButtonText("ChooseSeverBtn", choice.Name);
        }

        NetControl.instance.SetIPPath(choice.Server, choice.Port);

        if (ServerPingText != null)
        {
            ServerPingText.Text = "Ping...";
            ServerPingText.transform.position = UserAgreementBtn.transform.position + new Vector3(0, -40, 0);

            ServerPingText.gameObject.SetActive(true);
            StartPingServer();
        }
    }

    public void SelectServerClick(UIButton btn)
    {
        Debuger.Log("UIChooseServer");

        // The choose-server view is opened through MyRequestChecker, which is given
        // GetChooseServer.
        MyRequestChecker.AddOneRequest(GetChooseServer);
    }

    /// <summary>
    /// Sends the server-list request and yields false. On the next step it opens UIChooseServer
    /// with data.ReData when that is not null, then yields true.
    /// </summary>
    IEnumerable<bool> GetChooseServer(MyRequestChecker data)
    {
        NetControl.instance.GetServerList();
        yield return false;

        if (data.ReData != null)
        {
            BaseUIContent.SelectOne("UIChooseServer", data.ReData);
        }
        yield return true;
    }

    public void UserAgreeClick(UIButton btn)
    {
        Debuger.Log("UserAgreeClick");

        OpUserAgreeMent();
    }

    void OpUserAgreeMent()
    {
        BaseUIContent.SelectOne("UIUserAgreeMent", "User");
    }

    public void PrivacyAgreeClick(UIButton btn)
    {
        OpPrivacyAgreement();
    }

    void OpPrivacyAgreement()
    {
        BaseUIContent.SelectOne("UIUserAgreeMent", "Privacy");
    }
#endregion


#region PasswordAndTitle

private int state
    {
        get
        {
            return this.stateIndex;
        }

        set
        {
            // Keeps the index at 0 or 1; for example, setting 2 stores 0.
            this.stateIndex = value % 2;
        }
    }

    private void PasswordControlInit()
    {
        // Finds the toggle's sibling control_text label and hooks ShowOrHidePassword to the
        // toggle's value changes, starting from index 0.
        this._controlText = _passwordShow.transform.parent.FindChild("control_text").GetComponent<SpriteText>();
        _passwordShow.SetValueChangedDelegate(ShowOrHidePassword);
        stateIndex = 0;
    }

    public void ShowOrHidePassword(IUIObject btn)
    {
        UIStateToggleBtn btntEST = (UIStateToggleBtn)btn;
        // Passes the current index to SetState and then advances it. From 0, the toggle is set to
        // state 0, the index becomes 1 and masking is turned off. The next click sets state 1, the
        // index wraps to 0 and masking is turned on.
        _passwordShow.SetState(state++);
        if (state == 0)
        {           
            _controlText.Password = true;
        }
        else 
        {          
            _controlText.Password = false;
        }
    }

    private void TitleInit()
    {
        // Needs GameStartWindow, which LoadGameStart assigns during LoginInit.
        _GameStartTitle = HelperTool.FindChildGameObject(GameStartWindow.gameObject, "GameStartTitle").GetComponent<UIStateToggleBtn>();
        TitleControl(LocalizationManager.IsSimplifiedChineseSign());
    }

    private void TitleControl(bool isSimpleChinese)
    {
        // Simplified Chinese shows title state 1 at y 70; other languages show state 0 at y 40.
        if (isSimpleChinese == true)
        {
            _GameStartTitle.SetState(1);
            _GameStartTitle.transform.localPosition = new Vector3(0, 70, -10);            
        }
        else
        {
            _GameStartTitle.SetState(0);
            _GameStartTitle.transform.localPosition = new Vector3(0, 40, -10);            
        }
    }
#endregion

#region PingServer
    // 모니터링 시작
    public void StartPingServer()
    {
        // Stopping first keeps only one PingConnect running and destroys its current probe before
        // a new loop starts.
        StopPingServer();

        m_PingSvr = true;
        // Started by name so that StopCoroutine with the same string can stop it.
        StartCoroutine("PingConnect");
    }

    // 모니터링 정지
    public void StopPingServer()
    {
        m_PingSvr = false;

        StopCoroutine("PingConnect");
        // The stopped coroutine never reaches its DestroyPing, so its probe is destroyed here.
        if (m_Ping != null)
            m_Ping.DestroyPing();
    }

    /// <summary>
    /// Shows Unreachable and gives up when neither carrier data nor a local network is reachable.
    /// Otherwise, while m_PingSvr holds, it probes CatsGameDefines.LAST_GAME_NETWORK_IP and shows
    /// the network type with either the round-trip time or Timeout. It then waits one second before
    /// the next probe.
    /// </summary>
    IEnumerator PingConnect()
    {
        string netType = CheckNetType();
        if (netType.CompareTo(string.Empty) == 0)
        {
            if (ServerPingText != null)
            {
                ServerPingText.Text = "Unreachable";
            }

            yield break;
        }

        string resServerIP = CatsGameDefines.LAST_GAME_NETWORK_IP;
        int nTime = 0;

        while (m_PingSvr)
        {
            Ping ping = m_Ping = new Ping(resServerIP);
            while (!ping.isDone && m_PingSvr)
            {
                yield return new WaitForSeconds(0.1f);

                // nTime counts 0.1 s waits and reaches 31 at this check only after the 32nd wait,
                // so a probe times out after about 3.2 s and the counter restarts.
                if (nTime > 30)
                {
                    nTime = 0;

                    if (ServerPingText != null)
                    {
                        ServerPingText.Text = string.Format("{0} : {1}", netType, "Timeout");
                    }
                    break;
                }

                nTime++;
            }

            // A timed-out probe is not done, so only completed probes update the readout with
            // ping.time, which Unity gives in milliseconds.
            if (ping.isDone)
            {
                nTime = 0;
                if (ServerPingText != null)
                {
                    ServerPingText.Text = string.Format("{0} : {1}", netType, ping.time);
                }
            }

            // Each probe is destroyed after use, whether it finished or timed out.
            ping.DestroyPing();
            yield return new WaitForSeconds(1);
        }

        yield break;
    }

    string CheckNetType()
    {
        // Returns DATA or WIFI by reachability type, and an empty string when offline, which
        // PingConnect treats as unreachable.
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
           return "DATA";
        }
        else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            return "WIFI";
        }

        return string.Empty;
    }

#endregion
}
