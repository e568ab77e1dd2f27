/*
 * Runs the settings panel. Start binds the account, logout, rating and control buttons to handlers
 * in this class. Each handler either queues a note window through UINoteWindow, sends a network
 * request, or swaps what SettingScroller holds. Click_ParentControl saves the current list items
 * into SettingNormorList, fills the list with a toggle container and wires its six toggles to
 * StateToggle_Setting, and AddParentItem sets their states from GameData one frame later.
 * StateToggle_Setting writes each change back into GameData flags and the chat and mail icons,
 * while L2_Back and L2_Close put the saved items back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
 public class UIGameSupport : MyL2BaseContent {

    /// <summary>
    /// Items that were in SettingScroller before Click_ParentControl replaced them; L2_Back re-adds
    /// them in the same order and L2_Close empties this list.
    /// </summary>
    private ArrayList SettingNormorList = new ArrayList();
    private bool issettingloadend = false;
    private bool isloadstate = false;
    private bool issettingneedback = false;
    /// <summary>
    /// Counts StateToggle_Setting callbacks since Click_ParentControl last reset it to zero; the
    /// thresholds in that method depend on it.
    /// </summary>
    private int control_toggler_count = 0;

    /// <summary>
    /// Toggle references that Click_ParentControl takes from the freshly instantiated container and
    /// that AddParentItem reads when it sets their states.
    /// </summary>
    private UIStateToggleBtn talk_tb;
    private UIStateToggleBtn money_tb;
    private UIStateToggleBtn twitter_btn;
    private UIStateToggleBtn inviscloth_btn;
    private UIStateToggleBtn music_btn;
    private UIStateToggleBtn sound_btn;
	private UIStateToggleBtn kakao_btn;
	
    protected static UIGameSupport sInstance = null;

    /// <summary>
    /// Looks up the GameObject named UIGameSupport on first use and caches its component; while no
    /// such object exists this returns null and the lookup is tried again on the next access.
    /// </summary>
    public static UIGameSupport instance {
       get {
            if (sInstance == null) {
                GameObject go = GameObject.Find("UIGameSupport");
                if (go != null) {
                    sInstance = go.GetComponent<UIGameSupport>();
                }
            }
            return sInstance;
        }
    }

    public UIScrollList SettingScroller;

    public UIPanel PlayerDetailSettingWindow;

    public UIButton LogOutBtn, HelpBtn,ControlBtn,ReportBtn,MarkBtn,ChangePWBtn,TieBtn;

    /// <summary>
    /// Before setup, puts the settings title into the shared UIL2TypeWindow and rebuilds its radio
    /// buttons so the header matches this panel.
    /// </summary>
    protected override void L2_SetupPre()
    {
        UIL2TypeWindow.instance.Cur_Show_Name = CatsGameDefines.SettingDetailTitile;
        UIL2TypeWindow.instance.SetUpRadioButton();
    }

    public override void L2_Close()
    {
        // If the toggle page is still showing, the saved items are restored first, so the list
        // holds its normal rows when it is scrolled and closed below.
        if (issettingneedback == true)
        {
            L2_Back();
        }
        PlayerDetailSettingWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
        // The saved items are dropped only after L2_Back has re-added them.
        SettingNormorList.Clear();
        SettingScroller.ScrollListTo(0.0f);
        base.L2_Close();
        Hide(null);
        BaseUIContent.CloseLastUI();
    }

    /// <summary>
    /// Leaves the toggle page: hides the back button, clears the flag so L2_Close will not call
    /// back here, and rebuilds the list from the items saved in Click_ParentControl.
    /// </summary>
    public override void L2_Back()
    {
        UIL2TypeWindow.instance.ShowHideBackBtn(false);
        issettingneedback = false;
        SettingScroller.ClearList(true);
        for(int i=0;i<SettingNormorList.Count;i++)
        {
                SettingScroller.AddItem(SettingNormorList[i] as UIListItemContainer);
        }

    }

    protected override void Start()
    {
        SetSettingMethod();
        base.Start();
    }

    /// <summary>
    /// Binds each button to a handler in this class by method name string, together with its label,
    /// so renaming Click_ChangePassward, Click_TieAccount, Click_LogOut, PlayerSettionMethod or
    /// Click_GameControl needs the matching string changed too. MarkBtn goes to
    /// PlayerSettionMethod, which picks its action by the clicked object's name. The three flags
    /// are reset to false at the end.
    /// </summary>
    void SetSettingMethod()
    {
        HelperTool.SetButtonMethodInScript(ChangePWBtn, "Click_ChangePassward", this, CatsGameDefines.ChangePWShowText);
        HelperTool.SetButtonMethodInScript(TieBtn, "Click_TieAccount", this,CatsGameDefines.BindAccoutShowText);
        HelperTool.SetButtonMethodInScript(LogOutBtn, "Click_LogOut", this, CatsGameDefines.LogOutBtnShowText);
        HelperTool.SetButtonMethodInScript(MarkBtn, "PlayerSettionMethod", this, CatsGameDefines.MarkScoreBtnShowText);
        HelperTool.SetButtonMethodInScript(ControlBtn, "Click_GameControl", this, CatsGameDefines.Parent_Setting_Fun_Text);
        LocalizationManager.SetVersionFunctionControl(ChangePWBtn.gameObject);
        LocalizationManager.SetVersionFunctionControl(TieBtn.gameObject);
        issettingneedback = false;
        issettingloadend = false;
        isloadstate = false;
    }

    /// <summary>
    /// With no tied account, builds the tie form and queues it as a two-button note; otherwise it
    /// reports the tied account, with every XX in AlreadyBlindAccountShowNote replaced by
    /// GameData.instance.ViewTieAccount().
    /// </summary>
    public void Click_TieAccount(UIButton btn)
    {
        if (!GameData.instance.HasTieAccount)
        {
            UnityEngine.GameObject bindaccountwidget = HelperTool.NewGameObject("New Prefab/MainHouseUI/TieAccountPal");
            // Renaming the instance lets ComFirmTieAccount and CancelTieAccount find and destroy
            // it with GameObject.Find on TieAccountPal.
            bindaccountwidget.name = "TieAccountPal";
            MyTextField AcTxtF = bindaccountwidget.transform.FindChild("TieAccountTxf").GetComponent<MyTextField>();
            MyTextField PWTxtF = bindaccountwidget.transform.FindChild("TiePWTxf").GetComponent<MyTextField>();

            AcTxtF.Defount_txt = CatsGameDefines.UILoginAccountText;
            PWTxtF.Defount_txt = CatsGameDefines.UILoginPasswordText;
            UINoteWindow bindpal = new UINoteWindow();
            bindpal.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            bindpal.UINoteWindowComFirmDele = ComFirmTieAccount;
            bindpal.UINoteWindowCancelDele = CancelTieAccount;
            bindpal.Cur_Show_Name = CatsGameDefines.BindAccoutShowText;
            // Add_Panel_Name links the instantiated form to this note by its object name.
            bindpal.Add_Panel_Name = bindaccountwidget.name;
            UINoteWindow.instance.AddOneShowToNoteList(bindpal);

            MyExceptionManager.instance.ShowOneMessageToScreenAtSceneStart(CatsGameDefines.BindAccountImoportantNote);
        }
        else
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.AlreadyBlindAccountShowNote.Replace("XX", GameData.instance.ViewTieAccount()));
        }
    }

    /// <summary>
    /// Reads both fields through GameObject.Find, which returns the first active match, so these
    /// reads rely on the names TieAccountTxf and TiePWTxf being unique in the scene. When
    /// LoginCheck rejects the input the form is left in place; when it passes, the bind request is
    /// sent and the form is destroyed.
    /// </summary>
    void ComFirmTieAccount()
    {
        if (MyExceptionManager.instance.LoginCheck(GameObject.Find("TieAccountTxf").GetComponent<MyTextField>().Text, GameObject.Find("TiePWTxf").GetComponent<MyTextField>().Text))
        {
            NetControl.instance.netbase.I_BindGameAccount(GameObject.Find("TieAccountTxf").GetComponent<MyTextField>().Text, GameObject.Find("TiePWTxf").GetComponent<MyTextField>().Text);
            GameObject.Destroy(GameObject.Find("TieAccountPal"));
        }
    }

    void CancelTieAccount()
    {

        GameObject.Destroy(GameObject.Find("TieAccountPal"));
    }

	

    /// <summary>
    /// Requires a tied account; without one it shows a message and stops. Otherwise it builds the
    /// one-field form, queues it as a two-button note, and sets the field's placeholder after
    /// queueing.
    /// </summary>
    public void Click_ChangePassward(UIButton btn)
    {
        Debuger.Log("ChangePassWord!!!");

        if (!GameData.instance.HasTieAccount)
        {
           MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.TieLessMacCode_AccountText);
            return;
        }
        UnityEngine.GameObject changepwwidget = HelperTool.NewGameObject("New Prefab/MainHouseUI/ChangePWPal");
        // Named so ComFirmChangePW and CancelChangePW can find and destroy it.
        changepwwidget.name = "ChangePWPal";
        MyTextField PWTxtF = changepwwidget.transform.FindChild("ChangePWTxf").GetComponent<MyTextField>();

        UINoteWindow changepwpal = new UINoteWindow();

        changepwpal.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        changepwpal.UINoteWindowComFirmDele = ComFirmChangePW;
        changepwpal.UINoteWindowCancelDele = CancelChangePW;
        changepwpal.Add_Panel_Name = changepwwidget.name;

        UINoteWindow.instance.AddOneShowToNoteList(changepwpal);

        PWTxtF.Defount_txt = CatsGameDefines.ChangeNewPwText;

    }

    /// <summary>
    /// Only when LoginCheckPW accepts the typed value does it send GameData.instance.LastSucessPw
    /// as the old password and the typed value as the new one; on rejection the form stays open.
    /// </summary>
    void ComFirmChangePW()
    {
        if (MyExceptionManager.instance.LoginCheckPW(GameObject.Find("ChangePWTxf").GetComponent<MyTextField>().Text))
        {
            NetControl.instance.netbase.IChangeUserPw(GameData.instance.LastSucessPw, GameObject.Find("ChangePWTxf").GetComponent<MyTextField>().Text);
            GameObject.Destroy(GameObject.Find("ChangePWPal"));
        }
    }


    void CancelChangePW()
    {
        GameObject.Destroy(GameObject.Find("ChangePWPal"));
    }


    /// <summary>
    /// Logging out takes two steps: this only queues a confirmation note, and LogOutAfterComfirm
    /// runs if the player confirms.
    /// </summary>
    public void Click_LogOut(UIButton btn)
    {
        Debuger.Log("LogOut");
		LogoutFuctionComfirm();
    }
	
	/// <summary>
	/// Confirm delegate of the logout note: hides banner ads, then restarts the game through
	/// newGameMain for logout.
	/// </summary>
	private void LogOutAfterComfirm()
	{
		PluginAgent.Instance.HideBannerAds();
		 newGameMain.instance.GameReStartForLOG_OUT();
	}
	
	private void LogoutFuctionComfirm()
	{
		// Two-button note whose confirm delegate is LogOutAfterComfirm; no cancel delegate is
		// assigned.
		UINoteWindow notelogoutwdiget = new UINoteWindow();
        notelogoutwdiget.note1 = CatsGameDefines.LOG_OUT_COMFIRM_NOTE;
        notelogoutwdiget.UINoteWindowComFirmDele = LogOutAfterComfirm;
        notelogoutwdiget.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(notelogoutwdiget);
	}

    /// <summary>
    /// Appends one text row to SettingScroller. The prefab's SettingText1 label is left-aligned,
    /// anchored middle-left and placed at x = -300, z = -30 inside the row. The row then gets a
    /// UIListItemContainer so the scroll list can hold it.
    /// </summary>
    public void HelpShow(string text)
    {
        UnityEngine.GameObject helpshow = HelperTool.NewGameObject("New Prefab/MainHouseUI/SettingDetailText");
        helpshow.transform.FindChild("SettingText1").GetComponent<SpriteText>().alignment = SpriteText.Alignment_Type.Left;
        helpshow.transform.FindChild("SettingText1").GetComponent<SpriteText>().Anchor = SpriteText.Anchor_Pos.Middle_Left;
        helpshow.transform.FindChild("SettingText1").transform.localPosition = new Vector3(-300.0f, 0.0f, -30.0f);
        helpshow.transform.FindChild("SettingText1").GetComponent<SpriteText>().Text = text;
        SettingScroller.AddItem(helpshow.AddComponent<UIListItemContainer>());
    }

    /// <summary>
    /// Chooses by the clicked object's name. SettingDetailAboutBtn opens an email to
    /// GAME_EMAIL_ADDRESS and a feedback view with the login name. SettingDetailMarkBtn acts only
    /// on iPhone. HelpBtn only logs, and any other name does nothing.
    /// </summary>
    public void PlayerSettionMethod(IUIObject obj)
    {
        switch (obj.name)
        {
            case "SettingDetailAboutBtn":
                Debuger.Log("send email");
                VersionInterface.SendEmail(CatsGameDefines.GAME_EMAIL_ADDRESS);
                HelperTool.ShowFeedBack(GameData.instance.AccountInfo.LoginName);
                break;
            case "SettingDetailMarkBtn":
                Debuger.Log("GameControl");
                // On other platforms the rating button has no effect.
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    NetControl.instance.netbase.GiveAppScore();
                    SettingMarkFunction();
                    
                }
                break;
            case "HelpBtn":
                Debuger.Log("GameControl");
                break;
        }
    }

    void SettingMarkFunction()
    {
        VersionInterface.Mark(CatsGameDefines.GAME_MARK_URL);
    }

    /// <summary>
    /// Handler bound to ControlBtn; it switches the list to the toggle page.
    /// </summary>
    public void Click_GameControl(UIButton btn)
    {
        Click_ParentControl();
      
    }

    /// <summary>
    /// Shared value-changed handler for all six toggles. After each Click_ParentControl, calls 1 to
    /// 6 return at once, calls 7 to 12 apply the new state without a message, and from call 13 on a
    /// note is shown as well. Six is the number of toggles that AddParentItem sets. Example: the
    /// seventh callback, for music_btn with StateNum 1, sets GameData.instance.Ismusic to true and
    /// the slider to 1, with no message.
    /// </summary>
    public void StateToggle_Setting(IUIObject obj)
    {
        control_toggler_count++;
        if (control_toggler_count <= 6)
        {
            return;
        }
        UIStateToggleBtn uibtn = (UIStateToggleBtn)obj;
        if (control_toggler_count > 12)
        {
            // StateNum 1 is read as on, the same encoding FromVtypeToStateNum produces.
            GetNoteByBtn(obj.name, uibtn.StateNum == 1);
        }
        // Each toggle sits under a UISlider whose value mirrors the state, 0 for off and 1 for on;
        // the button name then picks which GameData flag or helper gets the change.
        switch (uibtn.StateNum)
        {
            case 0:
                uibtn.transform.parent.GetComponent<UISlider>().Value = 0.0f;
                if (uibtn.name == "InvisableCloth_btn")
                {

                    OpCloseClothShowLimited(false);

                    
                }
                if(uibtn.name=="Talk_btn")
                {
                    OpCloseMailFunByParent(false);
                    OpCloseTalkFunByParent(false);
                }
                if (uibtn.name == "Money_btn")
                {
                    OpCloseMoneyLimitedParent(false);
                }
                if (uibtn.name == "twitter_btn")
                {
                     GameData.instance.Istwitter = false;
                }
                if (uibtn.name == "sound_btn")
                {
                    GameData.instance.Issound = false;
                }
                if (uibtn.name == "music_btn")
                {
                    GameData.instance.Ismusic = false;
                }
				if(uibtn.name == "KaKaoIcon_btn")
				{
					OpCloseKakaoIcon(false);
				}
                break;
            case 1:
                if (uibtn.name == "Money_btn")
                {
                    OpCloseMoneyLimitedParent(true);
                }
                uibtn.transform.parent.GetComponent<UISlider>().Value = 1.0f;

                if (uibtn.name == "InvisableCloth_btn")
                {
                    OpCloseClothShowLimited(true);
                }
                if (uibtn.name == "Talk_btn")
                {
                    OpCloseMailFunByParent(true);
                    OpCloseTalkFunByParent(true);
                }
                if (uibtn.name == "twitter_btn")
                {
                    GameData.instance.Istwitter = true;
                }
                if (uibtn.name == "sound_btn")
                {
                    GameData.instance.Issound = true;
                }
                if (uibtn.name == "music_btn")
                {
                    GameData.instance.Ismusic = true;
                }
				if(uibtn.name == "KaKaoIcon_btn")
				{
					OpCloseKakaoIcon(true);
				}
                break;
        }

    }

    /// <summary>
    /// Switches the list to the toggle page: saves the current items, empties the list, shows the
    /// back button and instantiates the toggle container. Setting issettingneedback makes L2_Close
    /// restore the saved items, and zeroing control_toggler_count restarts the filter in
    /// StateToggle_Setting.
    /// </summary>
    void Click_ParentControl()
    {
        control_toggler_count = 0;
        issettingneedback = true;
        SettingNormorList.Clear();

        for (int i = 0; i < SettingScroller.Count; i++)
        {
            SettingNormorList.Add(SettingScroller.GetItem(i));
        }
        SettingScroller.ClearList(false);

        UIL2TypeWindow.instance.ShowHideBackBtn(true);
        UnityEngine.GameObject settingcontainer = HelperTool.NewGameObject("New Prefab/public/ParentControlContainer");
		
		// When GameVersion is not EGameVersion.Kakao, KaKaoSlider is moved to z = -1000 rather
		// than removed, so the KakaoIcon_btn lookup below still finds its toggle.
		if(CatsGameDefines.GameVersion != EGameVersion.Kakao)
		{
			settingcontainer.transform.FindChild("KaKaoSlider").transform.localPosition = new Vector3(0f,0f,-1000f);
		}
		
        talk_tb = HelperTool.FindChildGameObject(settingcontainer, "Talk_btn").GetComponent<UIStateToggleBtn>();
        talk_tb.Text = CatsGameDefines.Parent_Talk_Fun_Text;
        money_tb = HelperTool.FindChildGameObject(settingcontainer, "Money_btn").GetComponent<UIStateToggleBtn>();
        money_tb.Text = CatsGameDefines.BigMoneyLimited_Btn_Show_Text;
        twitter_btn = HelperTool.FindChildGameObject(settingcontainer, "twitter_btn").GetComponent<UIStateToggleBtn>();
        twitter_btn.Text = CatsGameDefines.SettingImageFunctionName;
        sound_btn = HelperTool.FindChildGameObject(settingcontainer, "sound_btn").GetComponent<UIStateToggleBtn>();
        music_btn = HelperTool.FindChildGameObject(settingcontainer, "music_btn").GetComponent<UIStateToggleBtn>();
		
		kakao_btn = HelperTool.FindChildGameObject(settingcontainer, "KakaoIcon_btn").GetComponent<UIStateToggleBtn>(); // 카카오 아이콘 표시 안함

		kakao_btn.Text = CatsGameDefines.HideKakaoText;
		
        talk_tb.SetValueChangedDelegate(StateToggle_Setting);
        money_tb.SetValueChangedDelegate(StateToggle_Setting);
        twitter_btn.SetValueChangedDelegate(StateToggle_Setting);

        sound_btn.SetValueChangedDelegate(StateToggle_Setting);
        music_btn.SetValueChangedDelegate(StateToggle_Setting);
		kakao_btn.SetValueChangedDelegate(StateToggle_Setting);

        // StartCoroutine runs AddParentItem only up to its first yield before returning, so the
        // label calls below run before the container is added to the list.
        StartCoroutine(AddParentItem(settingcontainer.GetComponent<UIListItemContainer>()));
        ChangeONOFFInChina(talk_tb);
        ChangeONOFFInChina(money_tb);
        ChangeONOFFInChina(twitter_btn);
        ChangeONOFFInChina(sound_btn);
        ChangeONOFFInChina(music_btn);
		ChangeONOFFInChina(kakao_btn);
    }

    /// <summary>
    /// Waits one frame, then adds the container to the list and sets every toggle from its GameData
    /// flag, mapped to 0 or 1.
    /// </summary>
    IEnumerator AddParentItem(UIListItemContainer container)
    {
        yield return 1;
        SettingScroller.AddItem(container);
       

        // Talk shows as on only when both the talk and mail-box flags are true; for example,
        // IsPGTalkSet true with IsPGMailBox false gives state 0.
        int t_s = FromVtypeToStateNum(GameData.instance.IsPGTalkSet &&
                                        GameData.instance.IsPGMailBox);
        int mo_s = FromVtypeToStateNum(GameData.instance.IsPGMoneySet);
        int tw_s = FromVtypeToStateNum(GameData.instance.Istwitter);
        int mc_s = FromVtypeToStateNum(GameData.instance.Ismusic);
        int sd_s = FromVtypeToStateNum(GameData.instance.Issound);
		
		int k_s = FromVtypeToStateNum(GameData.instance.IsKakaoIcon);

        talk_tb.SetToggleState(t_s);
        money_tb.SetToggleState(mo_s);
        twitter_btn.SetToggleState(tw_s);

        sound_btn.SetToggleState(sd_s);
        music_btn.SetToggleState(mc_s);
		kakao_btn.SetToggleState(k_s);
    }

    /// <summary>
    /// Maps true to toggle state 1 and false to 0, the encoding StateToggle_Setting reads back.
    /// </summary>
    int FromVtypeToStateNum(bool on)
    {
        if (on)
            return 1;
        return 0;
    }

    /// <summary>
    /// Returns early when the flag already equals op, so repeating a state does nothing. Enabling
    /// sets the flag before turning the message bar back on and restoring the unread-chat icon from
    /// HasUnReadChat. Disabling turns the bar off and hides the icon before clearing the flag. Both
    /// UI instances are null-checked because either may be absent when this runs.
    /// </summary>
    void OpCloseTalkFunByParent(bool op)
    {
        if (op)
        {
            if (GameData.instance.IsPGTalkSet == op)
                return;
            GameData.instance.IsPGTalkSet = op;
            if (UIWMessageBar.instance != null)
            {
                UIWMessageBar.instance.IsUse = true;
            }

            if (UIChatBroad.instance != null)
                UIChatBroad.instance.HasNewChatMsgIconOPClose(GameData.instance.HasUnReadChat);
        }
        else
        {
            if (GameData.instance.IsPGTalkSet == op)
                return;
            if (UIWMessageBar.instance != null)
            {
                UIWMessageBar.instance.IsUse = false;
            }

            if (UIChatBroad.instance != null)
                UIChatBroad.instance.HasNewChatMsgIconOPClose(false);
            GameData.instance.IsPGTalkSet = op;
        }
    }

    /// <summary>
    /// Has no early return, so it always writes IsPGMailBox and refreshes the mail icon: on enable
    /// the icon follows HasUnReadMail, and on disable it is hidden.
    /// </summary>
    void OpCloseMailFunByParent(bool op)
    {
        if (op)
        {
            GameData.instance.IsPGMailBox = op;
			if (UIChatBroad.instance!= null)
                UIChatBroad.instance.HasNewMailIconOPClose(GameData.instance.HasUnReadMail);
        }
        else
        {
             if (UIChatBroad.instance != null)
                UIChatBroad.instance.HasNewMailIconOPClose(false);
            GameData.instance.IsPGMailBox = op;
        }
    }

    /// <summary>
    /// Stores op in GameData.instance.IsPGMoneySet.
    /// </summary>
    void OpCloseMoneyLimitedParent(bool op)
    {
        if (op)
        {
            GameData.instance.IsPGMoneySet = op;
        }
        else
        {
            GameData.instance.IsPGMoneySet = op;
        }
    }

    /// <summary>
    /// Shows a message for the named toggle: OPenSettingFunctionText when ison is true, else
    /// STopSettingFunctionText, with every | replaced by that feature's label. Example: music_btn
    /// with ison true shows the open template with | replaced by SettingMusicFunctionName. A name
    /// not listed produces no message.
    /// </summary>
    void GetNoteByBtn(string name, bool ison)
    {
		MyExceptionManager tempM = MyExceptionManager.instance;
        switch (name)
        {
            case "truefacebook_btn":   // 실 facebook 버튼
                if (ison)
                {
                    tempM.ShowOneMessageToScreen(CatsGameDefines.OPenSettingFunctionText.Replace("|",CatsGameDefines.SettingFacebookFunctionName));
                }
                else
                {
                     tempM.ShowOneMessageToScreen(CatsGameDefines.STopSettingFunctionText.Replace("|",CatsGameDefines.SettingFacebookFunctionName));
                }
                break;
            case "facebook_btn":     // weibo 대체
                if (ison)
                {
                     tempM.ShowOneMessageToScreen(CatsGameDefines.OPenSettingFunctionText.Replace("|", CatsGameDefines.SettingWeiboFunctionName));
                }
                else
                {
                    tempM.ShowOneMessageToScreen(CatsGameDefines.STopSettingFunctionText.Replace("|", CatsGameDefines.SettingWeiboFunctionName));
                }
                break;
            case "music_btn":
                if (ison)
                {
                     tempM.ShowOneMessageToScreen(CatsGameDefines.OPenSettingFunctionText.Replace("|", CatsGameDefines.SettingMusicFunctionName)) ;
                }
                else
                {
                    tempM.ShowOneMessageToScreen(CatsGameDefines.STopSettingFunctionText.Replace("|", CatsGameDefines.SettingMusicFunctionName));
                }
                break;
            case "sound_btn":
                if (ison)
                {
                    tempM.ShowOneMessageToScreen(CatsGameDefines.OPenSettingFunctionText.Replace("|", CatsGameDefines.SettingSoundFunctionName));
                }
                else
                {
                     tempM.ShowOneMessageToScreen(CatsGameDefines.STopSettingFunctionText.Replace("|", CatsGameDefines.SettingSoundFunctionName));
                }
                break;
            case "twitter_btn":
                if (ison)
                {
                    tempM.ShowOneMessageToScreen(CatsGameDefines.OPenSettingFunctionText.Replace("|", CatsGameDefines.SettingImageFunctionName));
                }
                else
                {
                     tempM.ShowOneMessageToScreen(CatsGameDefines.STopSettingFunctionText.Replace("|", CatsGameDefines.SettingImageFunctionName));
                }
                break;
            case "MailBox_btn":
                if (ison)
                {
                     tempM.ShowOneMessageToScreen(CatsGameDefines.OPenSettingFunctionText.Replace("|", CatsGameDefines.Parent_MailBox_Fun_Text));
                }
                else
                {
                     tempM.ShowOneMessageToScreen(CatsGameDefines.STopSettingFunctionText.Replace("|", CatsGameDefines.Parent_MailBox_Fun_Text));
                }
                break;
            case "Talk_btn":
                if (ison)
                {
                    tempM.ShowOneMessageToScreen(CatsGameDefines.OPenSettingFunctionText.Replace("|", CatsGameDefines.Parent_Talk_Fun_Text));
                }
                else
                {
                     tempM.ShowOneMessageToScreen(CatsGameDefines.STopSettingFunctionText.Replace("|", CatsGameDefines.Parent_Talk_Fun_Text)); 
                }
                break;
            case "Money_btn":
                if (ison)
                {
                     tempM.ShowOneMessageToScreen(CatsGameDefines.OPenSettingFunctionText.Replace("|", CatsGameDefines.BigMoneyLimited_Btn_Show_Text)); 
                }
                else
                {
                     tempM.ShowOneMessageToScreen(CatsGameDefines.STopSettingFunctionText.Replace("|", CatsGameDefines.BigMoneyLimited_Btn_Show_Text));
                }
                break;
            case "InvisableCloth_btn":

                if (ison)
                {
                    tempM.ShowOneMessageToScreen(CatsGameDefines.OPenSettingFunctionText.Replace("|", CatsGameDefines.HideClothNote));
                }
                else
                {
                     tempM.ShowOneMessageToScreen(CatsGameDefines.STopSettingFunctionText.Replace("|", CatsGameDefines.HideClothNote));
                }
                break;
			case "KaKaoIcon_btn":
				
				if (ison)
                {
                    tempM.ShowOneMessageToScreen(CatsGameDefines.OPenSettingFunctionText.Replace("|", CatsGameDefines.HideKakaoText));
                }
                else
                {
                     tempM.ShowOneMessageToScreen(CatsGameDefines.STopSettingFunctionText.Replace("|", CatsGameDefines.HideKakaoText));
                }
				break;
        }
    }
	
	/// <summary>
	/// Stores the toggle state in GameData.instance.IsKakaoIcon, which AddParentItem reads the next
	/// time the page opens.
	/// </summary>
	void OpCloseKakaoIcon(bool op)
	{
		GameData.instance.IsKakaoIcon = op;
	}

    public static void OpCloseClothShowLimited(bool op)
    {
    }

    /// <summary>
    /// Sets the SettingSliderOn and SettingSliderOff labels under the toggle's parent to ONWord and
    /// OFFWord; if either label is missing it logs an error.
    /// </summary>
    void ChangeONOFFInChina(UIStateToggleBtn btn)
    {

        SpriteText onlabel = btn.transform.parent.FindChild("SettingSliderOn").GetComponent<SpriteText>();
        SpriteText offlabel = btn.transform.parent.FindChild("SettingSliderOff").GetComponent<SpriteText>();
        if(onlabel == null || offlabel == null)
            Debug.LogError("there is no SettingSliderOn or SettingSliderOff");
        onlabel.Text = CatsGameDefines.ONWord;
        offlabel.Text = CatsGameDefines.OFFWord;

    }
}
