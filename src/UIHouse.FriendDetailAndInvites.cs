/*
 * Runs the friend-finding side of the house UI: paging through online non-friends, the add-friend
 * window with its tabs, visits, invites, sharing and player search. Requests go out through
 * NetControl and NetFriend. Replies come back through public callbacks such as
 * GetOnlineNonfriendsList and ReceiverMySearchInfo, which check the current show state before
 * filling a list, so a reply for a window no longer shown is not displayed. Paging keeps stacks of
 * page start IDs, and each new request starts from the last user ID of the page shown.
 * LoadFriendDetailInit must run before the window opens, because it fetches the prefabs, lists and
 * share controls used here.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using protocol;

public partial class UIHouse : UIBase
{
    /// <summary>
    /// Reply handler for the online non-friend list. One reply serves both the nearby tab of the
    /// friends view and the active tab of the add-friend window; which one is filled depends on
    /// cur_showstate and the sub-state. cangetdown equal to 1 means more pages exist, and any other
    /// value marks the list as finished. If neither state matches, nothing is shown, but
    /// IsFriendListCreatFin is still set to true.
    /// </summary>
    public void GetOnlineNonfriendsList(PtOnlineUserList onlineuserlist, byte cangetup, byte cangetdown)
    {
        OPCloseConectingWaiting(false, false);
        // Stops the timeout coroutine that FriendDetaileDifferGetData starts by name, so an
        // answered request doesn't later time out.
        StopResetForApplyFriendTimeOut();
        // Clearing the pending flag lets FreindDetailReleaseToUpdate issue the next page request.
        online_friend_has_apply = false;
        if (cur_showstate == SHOW_STATE.Friends_State && friends_state == FRIENDS_STATE.Nearby)
        {
            // For example, cangetdown 0 sets Frinend_Online_Over, and the forward branch of
            // NextbyLastNextPage then returns without a request.
            Frinend_Online_Over = (cangetdown == 1) ? false : true;
            CreateOnlineUserList(onlineuserlist);
            // The last user's ID becomes the cursor that the next page request starts from. An
            // empty reply keeps the previous cursor.
            if (onlineuserlist.Count > 0)
                Last_Online_ID = onlineuserlist[onlineuserlist.Count - 1].UserID;
            OPCloseConectingWaiting(false, true);
        }
        else if (cur_showstate == SHOW_STATE.AddFriend_State && addfriend_state == AddFriend_State.FriendDetail_Active)
        {
            Addfriend_Over = (cangetdown == 1) ? false : true;
            GetNewOnlineList(onlineuserlist);
            if (onlineuserlist.Count > 0)
                Addfriend_Last_Online_ID = onlineuserlist[onlineuserlist.Count - 1].UserID;
            OPCloseConectingWaiting(false, true);
            // Tells the scroll list that the update begun by a release has ended, which pairs with
            // the release delegate set in LoadFriendDetailInit.
            AddFriendMoverList.ReleaseUpdateOk();
        }
        IsFriendListCreatFin = true;
    }

    
    #region *NearFriendBounsGoods

    /// <summary>
    /// online_friend_page holds the start ID of each visited page, with the current page on top.
    /// Going back pops the top and re-requests from the new top; going forward pushes
    /// Last_Online_ID. For example, with a stack of [0, 40], back pops to [0] and requests from 0.
    /// Both directions clear the list and reset the apply count before the request.
    /// </summary>
    private void NextbyLastNextPage(bool isnext)
    {
        if (!isnext)
        {
            // With one entry or none there is no earlier page, so nothing is cleared or requested.
            if (online_friend_page.Count <= 1) return;
            IsFriendListCreatFin = false;
            good_list.ClearList(true);
            online_friend_apply_count = 0;
            online_friend_page.Pop();
            ShowCurPageNumText();
            NetControl.instance.GetOnlineNonfriendsList(online_friend_page.Peek(), 0);
        }
        else
        {
            if (Frinend_Online_Over)
                return;

            IsFriendListCreatFin = false;
            good_list.ClearList(true);
            online_friend_apply_count = 0;
            online_friend_page.Push(Last_Online_ID);
            ShowCurPageNumText();
            NetControl.instance.GetOnlineNonfriendsList(Last_Online_ID, 0);
        }
    }
    public void RoomBundsGoods(IUIObject obj)
    {
        FriendButtonbar.Dis_Enalbe = true;
        RoomsBoundGoods(FriendSelectId, cur_user_dog_id);
    }
    private void RoomsBoundGoods(int friendid, int dog_id)
    {
        // A unique string is fetched for 7001, and the same 7001 goes into the request with it. If
        // the string is empty, a note appears on screen and no request is sent.
        string unique = MyExceptionManager.instance.GetAppleUni(7001);
        if (unique.Length < 1)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.Friend_Bouns_Goods_ShowFail_Note);
            return;
        }
        NetFriend.instance.RoomBounsGoods(friendid, dog_id, 7001, unique);
    }
    #endregion

    #region *Visit

    /// <summary>
    /// The dog check runs only in the house and backyard scenes; elsewhere the visit goes ahead
    /// without it. CheckDogCanGoOut fills error with the text shown when the check fails. Drops are
    /// collected before the request, and Visit_Behaviour is recorded as a non-friend house.
    /// </summary>
    private void VisitNearbyUser()
    {
        string error = string.Empty;
        if ((newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE
            || newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
            && !CheckDogCanGoOut(ref error))
        {
            ExceptionWindowShow(error, true);
            return;
        }

        int getid = FriendSelectId;
        GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_House;
        if (GetDropManager.instance != null)
        {
            GetDropManager.instance.CollectAllDrops();
        }
        NetFriend.instance.VisitUser(newGameMain.instance.selectDogManager.dog_id, getid, 0, 0);
    }
    /// <summary>
    /// Same flow as VisitNearbyUser, except that Visit_Behaviour is recorded as a friend's house.
    /// </summary>
    private void VisitFriendUser()
    {
        string error = string.Empty;
        if ((newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE
            || newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
            && !CheckDogCanGoOut(ref error))
        {
            ExceptionWindowShow(error, true);
            return;
        }

        int getid = FriendSelectId;
        GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.Friend_House;
        if (GetDropManager.instance != null)
        {
            GetDropManager.instance.CollectAllDrops();
        }
        NetFriend.instance.VisitUser(newGameMain.instance.selectDogManager.dog_id, getid, 0, 0);
    }

    #endregion

    #region *Invite

    public void OpInviteFun(UIButton btn)
    {
        // Clears the player control state before the detail window opens on its invite tab.
        PlayerControlStateToNull();
        OpFriendInvite();
    }

    public void InviteFriend(IUIObject obj)
    {
        FriendButtonbar.Dis_Enalbe = true;
        MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.Friend_Invite_Send_Show_Note);
        NetFriend.instance.IInviteVisit(FriendSelectId);
    }

    public void SendMailToFriend(IUIObject obj)
    {
        EnterSendMailWithFunc(FriendSelectId);
    }

    /// <summary>
    /// In the friends view the target is FriendSelectId. Elsewhere it is the clicked object's Data
    /// when that is an int; otherwise -1 is passed on.
    /// </summary>
    public void VisitFriendClick(IUIObject obj)
    {
        FriendButtonbar.Dis_Enalbe = true;
        int getid = -1;
        if (cur_showstate == SHOW_STATE.Friends_State)
        {
            getid = FriendSelectId;
        }
        else
            if (obj.Data is int)
                getid = (int)obj.Data;
        EnterVisitFriendFun(getid);
    }

    public void ChatWithClick(IUIObject obj)
    {
        FriendButtonbar.Dis_Enalbe = true;
        int getid = -1;
        if (cur_showstate == SHOW_STATE.Friends_State)
        {
            getid = FriendSelectId;
        }
        else
            if (obj.Data is int)
                getid = (int)obj.Data;

        CheckUIFocus();
        EnterChatWithFunc(getid);
    }

    /// <summary>
    /// In the friends view the L2 window is switched to Independ mode and the request is sent
    /// without CheckUIFocus. In other views the ID comes from Data and focus is checked first.
    /// </summary>
    public void FriendViewInfoClick(IUIObject obj)
    {
        FriendButtonbar.Dis_Enalbe = true;

        int getid = -1;
        if (cur_showstate == SHOW_STATE.Friends_State)
        {
            UIL2TypeWindow.instance.CurMood = UIL2TypeWindow.L2WindowMood.Independ;
            getid = FriendSelectId;
            RequestRoleInfoFromSever(getid);
            return;
        }
        else
            if (obj.Data is int)
                getid = (int)obj.Data;

        CheckUIFocus();
        RequestRoleInfoFromSever(getid);
    }

    public void CareAddFriendClick(IUIObject obj)
    {
        FriendButtonbar.Dis_Enalbe = true;
        int getid = -1;
        if (cur_showstate == SHOW_STATE.Friends_State)
        {
            getid = FriendSelectId;
        }
        else
            if (obj.Data is int)
                getid = (int)obj.Data;
        // The name passed is cur_olusername, whichever view supplied the ID.
        AddFriendFunction(cur_olusername, getid);
    }

    #endregion

    #region *AddFriend

    private void ChangeAddFriendState(AddFriend_State state)
    {
        // The tutorial trigger receives the current show state and the new sub-state before the
        // new state is stored.
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        
        addfriend_state = state;
    }
    /// <summary>
    /// One-time lookup of the prefabs, scroll lists, panels and share-window controls that the
    /// other methods here rely on. It also wires button callbacks by method name.
    /// </summary>
    private void LoadFriendDetailInit()
    {
        AddFriendMover1 = Resources.Load("New Prefab/Goods/AddFriendMover1") as GameObject;
        AddFriendMover2 = Resources.Load("New Prefab/Goods/AddFriendMover2") as GameObject;
        AddFriendMoverList = GameObject.Find("AddFriendsDetailList").GetComponent<MyScrollList>();
        AddFriendsDetailList = FindScrollList("AddFriendsDetail Window", "AddFriendsDetailList");
        HasFriendApply_Window = FindPanel("HasFriendApply Window");
        AddFriendSearchWindow = FindPanel("AddFriendsSerchWindow");
        // The note for offline friend applies is shown only when GameData reports the flag as 1.
        HasOffLineFriendApplyNote(GameData.instance.HasOffLineFriendApply == 1);
        SetButtonMedthod("HasFriendApply Window", "HasFriendApply", "OpenCloseFriendDetail");

        // An empty flag means no tab has been chosen yet, so the first tab change doesn't stop a
        // photo enumerator.
        FriendDetailStateFlag = string.Empty;

        IsThisTypeDateEnd = false;
        Addfriend_Last_Online_ID = 0;
        SetButtonMedthod("AddFriendsSerchWindow", "SeachPlayerInfoBtn", "FriendSearchClick");

        // The stack is only created here. ChangeFrendDetialRadioFunction clears it and seeds it on
        // every tab change.
        addfriend_page = new System.Collections.Generic.Stack<int>();
        Serch_Text = GameObject.Find("SeachIdText").GetComponent<MyTextField>();
        Serch_Text.show_text.Text = CatsGameDefines.serchtextfield_showtext;
        // Releasing the scroll list calls FreindDetailReleaseToUpdate, which loads the next page.
        AddFriendMoverList.SetReleaseUpdateDelegate(FreindDetailReleaseToUpdate);

        Transform shareWindow = FrendAddDetailWindow.transform.Find("ShareWindow");
        shareWindowObj = shareWindow.gameObject;
        shareRuleText = shareWindow.Find("share_rule/share_desc").GetComponent<SpriteText>();
        totalRewardKeyText = shareWindow.Find("total_reward/key").GetComponent<SpriteText>();
        totalRewardValueText = shareWindow.Find("total_reward/value").GetComponent<SpriteText>();
        weekRewardKeyText = shareWindow.Find("week_reward/key").GetComponent<SpriteText>();
        weekRewardValueText = shareWindow.Find("week_reward/value").GetComponent<SpriteText>();
        todayRewardKeyText = shareWindow.Find("today_reward/key").GetComponent<SpriteText>();
        todayRewardValueText = shareWindow.Find("today_reward/value").GetComponent<SpriteText>();
        shareToWechatButton = shareWindow.Find("ShareToWeChat").GetComponent<UIButton>();
        shareToWeiboButton = shareWindow.Find("ShareToWeibo").GetComponent<UIButton>();
        shareBySMSButton = shareWindow.Find("ShareBySMS").GetComponent<UIButton>();

        // The buttons call back by method name on this component, so renaming the share handlers
        // would silently break the buttons.
        shareToWechatButton.methodToInvoke = "OnShareToWeChatButtonClick";
        shareToWechatButton.scriptWithMethodToInvoke = this;
        shareToWeiboButton.methodToInvoke = "OnShareToWeiboButtonClick";
        shareToWeiboButton.scriptWithMethodToInvoke = this;
        shareBySMSButton.methodToInvoke = "OnShareBySMSButtonClick";
        shareBySMSButton.scriptWithMethodToInvoke = this;

        shareWindowObj.SetActive(false);
    }
    private void FriendDetailSetUpL2()
    {
        UIL2TypeWindow.instance.Cur_Show_Name = CatsGameDefines.AddFriendDetailTitile;
        UIL2TypeWindow.instance.CurShowWindow = FrendAddDetailWindow.gameObject.GetComponent<UIPanel>();
        UIL2TypeWindow.instance.ColseButtonActionDele += CloseFriendDetailClick;
        // The label names, joined by '|', must match the names tested in
        // ChangeFrendDetialRadioFunction and GetAddFriendStateByName. Radio buttons 0, 1 and 2 are
        // cached below as the active, request and invite tabs.
        UIL2TypeWindow.instance.SetUpRadioButton(ChangeFrendDetialRadioFunction, "AddLabel_Activly|AddLabel_Request|AddLabel_Invite|AddLabel_Search", CatsGameDefines.AddFriendLabelText);
        FriendDetailInvite_rb = UIL2TypeWindow.instance.L2Type_rb[2];
        FriendDetailApply_rb = UIL2TypeWindow.instance.L2Type_rb[1];
        FriendDetailActive_rb = UIL2TypeWindow.instance.L2Type_rb[0];
        UIL2TypeWindow.instance.L2WindowShow();
        NetControl.instance.netbase.GetRecvBounsData();
    }

    /// <summary>
    /// Handler shared by every tab; it acts only when a button turns on. A change of tab stops
    /// photo loading for the previous tab, hides the search panel and clears the list. Invite and
    /// search then return after their own setup. The active and request tabs reset paging and send
    /// their first request.
    /// </summary>
    public void ChangeFrendDetialRadioFunction(IUIObject obj)
    {
        UIRadioBtn rb = (UIRadioBtn)obj;
        if (!rb.Value) return;
        if (FriendDetailStateFlag != rb.name)
        {
            if (FriendDetailStateFlag != string.Empty)
                LoadPhotoManager.instance.OverTheEnumerator(addfriend_photo_apply_id);
            AddFriendSearchWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
            RequestPageInFoClear();
            AddFriendsDetailList.ClearList(true);
            IsThisTypeDateEnd = false;
        }
        cur_showname = FriendDetailStateFlag = rb.name;
        // Only the active and request tabs load more on release, so refresh mode is off for invite
        // and search.
        if (cur_showname == "AddLabel_Invite" ||
            cur_showname == "AddLabel_Search")
            AddFriendMoverList.IsRefreshMood = false;
        else
            AddFriendMoverList.IsRefreshMood = true;

        // Any tab change destroys the invite UI. Choosing invite again rebuilds it in
        // CreateInviteUI.
        if (mCurrentInviteUI != null)
        {
            DestroyImmediate(mCurrentInviteUI);
        }
        if (cur_showname == "AddLabel_Share")
        {
            // 显示分享窗口
            ShowShareWindow();
            return;
        }
        else
        {
            HideShareWindow();
        }
        if (cur_showname == "AddLabel_Invite")
        {
            CreateInviteUI();
            return;
        }

        // The radio button's Data holds the AddFriend_State value as an int.
        ChangeAddFriendState((AddFriend_State)(int)rb.Data);
        addfriend_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();

        // Reset for a fresh tab. Page numbers start at 1. The pending flag blocks
        // release-triggered requests until the reply arrives. A cursor of -1 is sent as 0, and the
        // stack is seeded with 0 as the first page's start.
        current_pageno = 1; current_start_page = 1;
        online_friend_has_apply = true;
        Addfriend_Last_Online_ID = -1;
        Addfriend_Over = false;

        addfriend_page.Clear();
        addfriend_page.Push(0);
        addfriend_apply_count = 0;
        Addfriend_color = true;

        FriendDetaileDifferGetData();
    }

    /// <summary>
    /// Texts and reward figures are filled each time the window is shown, so GameData's current
    /// totals appear.
    /// </summary>
    private void ShowShareWindow()
    {
        shareWindowObj.SetActive(true);
        shareRuleText.Text = CatsGameDefines.SHARE_RULE;
        totalRewardValueText.Text = GameData.instance.TotalReward.ToString();
        weekRewardValueText.Text = GameData.instance.WeekReward.ToString();
        todayRewardValueText.Text = GameData.instance.TodayReward.ToString();
        shareToWechatButton.Text = CatsGameDefines.SHARE_TO_WECHAT;
        shareToWeiboButton.Text = CatsGameDefines.SHARE_TO_WEIBO;
        shareBySMSButton.Text = CatsGameDefines.SHARE_BY_SMS;
        todayRewardKeyText.Text = CatsGameDefines.TODAY_REWARD;
        weekRewardKeyText.Text = CatsGameDefines.WEEK_REWARD;
        totalRewardKeyText.Text = CatsGameDefines.TOTAL_REWARD;
    }

    private void HideShareWindow()
    {
        shareWindowObj.SetActive(false);
    }

    public void OnShareToWeChatButtonClick(UIButton btn)
    {
        string content = GetShareContent();
        Debuger.Log("OnShareToWeChatButtonClick");
        // Shares a link built from GetShareContent, sending WXSceneType.Session as the target.
        WeiXinBehavior.Instance.ShareLink(content,
                                            CatsGameDefines.SHARE_LINK_TITLE,
                                            CatsGameDefines.SHARE_LINK_DESC,
                                            WXSceneType.Session);

    }

    public void OnShareToWeiboButtonClick(UIButton btn)
    {
        Debuger.Log("OnShareToWeiboButtonClick");
        string content = GetShareContent();
        WeiboBehavior.Instance.ShareLink(content,
                                            CatsGameDefines.SHARE_LINK_TITLE,
                                            CatsGameDefines.SHARE_LINK_DESC,
                                            0);

    }

    public void OnShareBySMSButtonClick(UIButton btn)
    {
        Debuger.Log("OnShareBySMSButtonClick");
        // iPhone sends the SMS through WBShareInterface. On Android the text is handed to the
        // current Unity activity's SendMessage method, which must exist in the Java side.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            WBShareInterface.SendSMS(GetShareContent());
        }
        else
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("SendMessage", new object[] { GetShareContent() });
                }
            }
        }
    }

    /// <summary>
    /// Fills the REWARD_BY_SHARE_CONTENT format with arguments 0 to 4 in this order: the share URL,
    /// its protocol name, the game ID, the zone ID and the user ID.
    /// </summary>
    string GetShareContent()
    {
        string shareUrl = CatsGameDefines.SHARE_URL;
        return string.Format(CatsGameDefines.REWARD_BY_SHARE_CONTENT,
                                shareUrl,
                                CatsGameDefines.ProtocolName(shareUrl),
                                NetControl.instance.netbase.Dog_gameID,
                                NetControl.instance.netbase.Dog_zoneID,
                                GameData.instance.RoleInfo.UserID);
    }

    /// <summary>
    /// Called when the scroll list is released. It does nothing while IsUpdatetopSign is set.
    /// Otherwise it requests more only when no request is pending, the list isn't finished and
    /// addfriend_apply_count is below 3. The active tab continues from its cursor; the request tab
    /// moves to the next page number. The pending flag is set after sending, so further releases
    /// wait for the reply.
    /// </summary>
    public void FreindDetailReleaseToUpdate()
    {
        if (AddFriendMoverList.IsUpdatetopSign)
            return;
        if (!online_friend_has_apply &&
            !Addfriend_Over &&
            addfriend_apply_count < 3)
        {
            switch (addfriend_state)
            {
                case AddFriend_State.FriendDetail_Active:
                    FriendDetaileDifferGetData();
                    online_friend_has_apply = true;
                    break;
                case AddFriend_State.FriendDetail_Apply:
                    current_pageno++;
                    FriendDetaileDifferGetData();
                    online_friend_has_apply = true;
                    break;
            }
        }
    }

    /// <summary>
    /// Sends the request for the current sub-state. The active and request tabs start the named
    /// timeout coroutine and show the waiting indicator. The search state only brings the search
    /// panel forward, and the other states do nothing.
    /// </summary>
    private void FriendDetaileDifferGetData()
    {
        if (addfriend_state == AddFriend_State.FriendDetail_Active)
        {
            StartCoroutine("ResetForApplyFriendTimeOut");
            // A negative cursor is sent as 0; for example, the -1 set on opening requests from the
            // start.
            NetControl.instance.GetOnlineNonfriendsList(Addfriend_Last_Online_ID < 0 ? 0 : Addfriend_Last_Online_ID, 0);
            OPCloseConectingWaiting(true, true);
        }
        else if (addfriend_state == AddFriend_State.FriendDetail_Apply)
        {
            StartCoroutine("ResetForApplyFriendTimeOut");
            // The request tab reads friend-apply entries from the game log, one page number at a
            // time.
            NetControl.instance.netbase.GetMyGameLogList(EnumGameLogType.EGLT_FriendApply, current_pageno);
            OPCloseConectingWaiting(true, true);
        }
        else if (addfriend_state == AddFriend_State.FriendApply_Search)
        {
            AddFriendSearchWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        }
    }

    /// <summary>
    /// Hides the share window, clears the list, stops photo loading and resets the flags and
    /// states, so the next opening starts with no tab chosen.
    /// </summary>
    public void CloseFriendDetailClick(IUIObject obj)
    {
        HideShareWindow();
        AddFriendsDetailList.ClearList(true);
        LoadPhotoManager.instance.OverTheEnumerator(addfriend_photo_apply_id);
        FriendDetailStateFlag = string.Empty;
        cur_showname = string.Empty;
        ChangeAddFriendState(AddFriend_State.Empty_State);
        ChangeShowState(SHOW_STATE.Empty_State);
        AddFriendMoverList.IsRefreshMood = false;
    }

    /// <summary>
    /// Setting Value to false and then true forces the radio handler to run even if that tab is
    /// already selected, so the tab reloads. The add button opens the active tab and the apply note
    /// opens the request tab.
    /// </summary>
    public void OpenCloseFriendDetail(IUIObject obj)
    {
        if (obj.name == "FrendAdd_Btn")
        {
            OpFriendDetail();
            cur_showname = FriendDetailActive_rb.name;
            FriendDetailActive_rb.Value = false;
            FriendDetailActive_rb.Value = true;
        }
        else 
            if(obj.name == "HasFriendApply")
            {
                OpFriendDetail();
                cur_showname = FriendDetailApply_rb.name;
                FriendDetailApply_rb.Value = false;
                FriendDetailApply_rb.Value = true;
            }
    }

    private void OpFriendDetail()
    {
        // Resets the cursor so the first request starts from 0, then builds the L2 window and
        // hides the offline apply note.
        Addfriend_Last_Online_ID = -1;
        FriendDetailSetUpL2();
        CheckUIFocus();

        HasOffLineFriendApplyNote(false);
        ChangeShowState(SHOW_STATE.AddFriend_State);
    }
    /// <summary>
    /// btn.Data of -1 means previous and anything else means next. The list, item colour and apply
    /// count are reset first, so each page starts clean.
    /// </summary>
    public void AddFriendPrevNextPage(UIButton btn)
    {
        AddFriendsDetailList.ClearList(true);
        Addfriend_color = true;
        addfriend_apply_count = 0;
        switch (addfriend_state)
        {
            case AddFriend_State.FriendDetail_Active:
                if ((int)btn.Data == -1)
                {
                    // Popping the current page's start ID leaves the previous page's start ID on
                    // top. For example, a stack of [0, 57, 112] becomes [0, 57], and the fetch
                    // restarts from 57. The first page's 0 stays, so there it loads the first page.
                    if (addfriend_page.Count > 1)
                        addfriend_page.Pop();
                    Addfriend_Last_Online_ID = addfriend_page.Peek();
                }
                else
                    addfriend_page.Push(Addfriend_Last_Online_ID);
                FriendDetaileDifferGetData();
                break;
            case AddFriend_State.FriendDetail_Apply:
                if ((int)btn.Data == -1)
                {
                    // Back moves the start three pages earlier; for example, start 7 becomes 4 and
                    // page 4 is requested. Next requests the following page and makes it the new
                    // start, so page 5 becomes page 6 with start 6.
                    current_start_page -= 3;
                    current_pageno = current_start_page;
                }
                else
                {
                    current_pageno++;
                    current_start_page = current_pageno;
                }
                FriendDetaileDifferGetData();
                break;
            default: break;
        }
    }

    #endregion

    #region *Invite

    /// <summary>
    /// Opens the detail window and forces the invite tab through the radio handler, which builds
    /// the invite UI.
    /// </summary>
    private void OpFriendInvite()
    {
        OpFriendDetail();
        cur_showname = FriendDetailInvite_rb.name;
        FriendDetailInvite_rb.Value = false;
        FriendDetailInvite_rb.Value = true;
    }
    /// <summary>
    /// Hides by moving the UI to z -1000 rather than deactivating it, so the object stays active.
    /// </summary>
    private void ShowHideInviteUI(bool isshow)
    {
        if (isshow)
            mCurrentInviteUI.transform.localPosition = Vector3.zero;
        else
            mCurrentInviteUI.transform.localPosition = new Vector3(0.0f, 0.0f, -1000.0f);
    }
    /// <summary>
    /// Instantiates the invite container and then finds its labels and buttons by global name with
    /// GameObject.Find. The instance must therefore already be in the scene, and no other object
    /// may share those names. The container is parented to the detail window at the local origin.
    /// Buttons call back by method name on this component.
    /// </summary>
    public void CreateInviteUI()
    {
        mCurrentInviteUI = HelperTool.NewGameObject("UI/Invite/InviteLowLvlUIContainer");
        GameObject.Find("NoteInviteInputTxt").GetComponent<SpriteText>().Text = GetNoteInputInviteUserID;
        // The invite text is the INVITE_SEND_INFO_F prefix, the player's own invite code, the
        // INVITE_SEND_INFO_B suffix and the user ID. The same string is built in
        // InviteSendMsgCall, InviteSendWBCall and InviteFriendsByWX.
        GameObject.Find("NoteInviteInfoTxt").GetComponent<SpriteText>().Text = CatsGameDefines.INVITE_SEND_INFO_F + GameData.instance.RoleInfo.C_MyInviteCode + CatsGameDefines.INVITE_SEND_INFO_B + GameData.instance.RoleInfo.UserID;

        UIButton inviteSendVerifyBtBox = GameObject.Find("InviteSendVerifyBt").GetComponent<UIButton>();
        inviteSendVerifyBtBox.scriptWithMethodToInvoke = this;
        inviteSendVerifyBtBox.methodToInvoke = "InviteServerVertifyCall";

        UIButton inviteSendMsg = GameObject.Find("InviteSendMsgBt").GetComponent<UIButton>();
        inviteSendMsg.scriptWithMethodToInvoke = this;
        inviteSendMsg.methodToInvoke = "InviteSendMsgCall";
        LocalizationManager.SetVersionFunctionControl(inviteSendMsg);

        UIButton inviteSendWB = GameObject.Find("InviteSendWBBt").GetComponent<UIButton>();
        inviteSendWB.scriptWithMethodToInvoke = this;
        inviteSendWB.methodToInvoke = "InviteSendWBCall";
        LocalizationManager.SetVersionFunctionControl(inviteSendWB);

        SpriteText temptext = null;

        temptext = GameObject.Find("InviteSendMsgBtTxt").GetComponent<SpriteText>();
        if (temptext != null)
        {
            temptext.Text = CatsGameDefines.UI_INVITE_SENDMESSAGE;
        }

        temptext = GameObject.Find("InviteSendWBBTxt").GetComponent<SpriteText>();
        if (temptext != null)
        {
            temptext.Text = CatsGameDefines.UI_INVITE_SENDWB;
        }

        temptext = GameObject.Find("InviteSendVerifyBtTxt").GetComponent<SpriteText>();
        if (temptext != null)
        {
            temptext.Text = CatsGameDefines.UI_INVITE_VERTIFY;
        }

        temptext = GameObject.Find("InviteInputNoteTxt").GetComponent<SpriteText>();
        if (temptext != null)
        {
            temptext.Text = CatsGameDefines.UI_INVITE_CODE;
        }

        UIButton inviteFriendsByFacebook = GameObject.Find("InviteFriendsByFacebook").GetComponent<UIButton>();
        inviteFriendsByFacebook.scriptWithMethodToInvoke = this;
        inviteFriendsByFacebook.methodToInvoke = "InviteFriendsByFacebook";
        inviteFriendsByFacebook.Text = CatsGameDefines.FacebookInviteText;
        LocalizationManager.SetVersionFunctionControl(inviteFriendsByFacebook);

        UIButton inviteFriendsByWX = GameObject.Find("InviteFriendsByWeChat").GetComponent<UIButton>();
        inviteFriendsByWX.scriptWithMethodToInvoke = this;
        inviteFriendsByWX.methodToInvoke = "InviteFriendsByWX";
        inviteFriendsByWX.Text = CatsGameDefines.WeChatInviteText;
        LocalizationManager.SetVersionFunctionControl(inviteFriendsByWX);

        UIButton inviteFriendsByKakao = GameObject.Find("inviteFriendByKakao").GetComponent<UIButton>();
        inviteFriendsByKakao.Text = CatsGameDefines.KakaoInviteText;
        LocalizationManager.SetVersionFunctionControl(inviteFriendsByKakao);

        Transform detailWindow = GameObject.Find("AddFriendsDetail Window").transform;
        mCurrentInviteUI.transform.parent = detailWindow;
        mCurrentInviteUI.transform.localPosition = Vector3.zero;

        InviteInputTxt = mCurrentInviteUI.transform.FindChild("InviteInputTxt").GetComponent<UITextField>();
        
        LimitInputWithLevel();
    }
    /// <summary>
    /// A C_InviteUserID of 0 means no inviter is set, so NoneWord is shown after the note text
    /// instead.
    /// </summary>
    string GetNoteInputInviteUserID
    {
        get
        {
            if (GameData.instance.RoleInfo.C_InviteUserID != 0)
                return CatsGameDefines.INVITE_NOTE_INPUT + GameData.instance.RoleInfo.C_InviteUserID;
            else
                return CatsGameDefines.INVITE_NOTE_INPUT + CatsGameDefines.NoneWord;
        }
    }
    string GetNoteSendInviteUserID
    {
        get
        {
            if (GameData.instance.RoleInfo.C_InviteUserID != 0)
                return CatsGameDefines.INVITE_NOTE_SEND + GameData.instance.RoleInfo.C_InviteUserID;
            else
                return CatsGameDefines.INVITE_NOTE_SEND + CatsGameDefines.NoneWord;
        }
    }
    public void SendMsgNotSupport(string note)
    {
        ExceptionWindowShow(CatsGameDefines.DEVICE_NOT_SUPPORT_MS, true);
    }
    /// <summary>
    /// Reports the sent message to the server through MessageInvite; the note argument is not used.
    /// </summary>
    public void InviteSendMsgSuccess(string note)
    {
        NetControl.instance.netbase.MessageInvite();
    }
    /// <summary>
    /// On iPhone the text goes through WBShareInterface. On other platforms it goes to the current
    /// Unity activity's SendMessage method, which must exist on the Java side.
    /// </summary>
    public void InviteSendMsgCall(UIButton button)
    {
        string note = CatsGameDefines.INVITE_SEND_INFO_F + GameData.instance.RoleInfo.C_MyInviteCode + CatsGameDefines.INVITE_SEND_INFO_B + GameData.instance.RoleInfo.UserID;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            WBShareInterface.SendSMS(note);
        }
        else
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("SendMessage", new object[] { note });
                }
            }
        }

    }
    public void InviteSendWBCall(UIButton button)
    {
        string note = CatsGameDefines.INVITE_SEND_INFO_F + GameData.instance.RoleInfo.C_MyInviteCode + CatsGameDefines.INVITE_SEND_INFO_B + GameData.instance.RoleInfo.UserID;
        WeiboBehavior.Instance.ShareText(note);
    }
    /// <summary>
    /// An empty code shows an error and sends nothing. Otherwise the waiting indicator appears and
    /// the code goes to the server. The refresh handler is registered only if none is set; it
    /// updates the inviter label with the new ID.
    /// </summary>
    public void InviteServerVertifyCall(UIButton button)
    {
        string inviteCode = GameObject.Find("InviteInputTxt").GetComponent<UITextField>().Text;
        if (!string.IsNullOrEmpty(inviteCode))
        {
            OPCloseConectingWaiting(true, true);
            NetControl.instance.netbase.SetInviteCode(inviteCode);
            if (NetBehavior.RefreshInviteWindowEvent == null)
            {
                NetBehavior.RefreshInviteWindowEvent = () =>
                    {
                        GameObject.Find("NoteInviteInputTxt").GetComponent<SpriteText>().Text = GetNoteInputInviteUserID;
                    };
            }
        }
        else
        {
            ExceptionWindowShow(CatsGameDefines.INVITE_VERIFY_ERROR, true);
        }

    }
    public void InviteFriendsByFacebook(UIButton btn)
    {
        string code = CatsGameDefines.INVITE_SEND_INFO_F + GameData.instance.RoleInfo.C_MyInviteCode + CatsGameDefines.INVITE_SEND_INFO_B + GameData.instance.RoleInfo.UserID;
    }
    public void InviteFriendsByWX(UIButton btn)
    {
        string code = CatsGameDefines.INVITE_SEND_INFO_F + GameData.instance.RoleInfo.C_MyInviteCode + CatsGameDefines.INVITE_SEND_INFO_B + GameData.instance.RoleInfo.UserID;
        WeiXinBehavior.Instance.ShareText(code);
    }
    #endregion

    #region *Prepare Serch

    /// <summary>
    /// Empty text or a single space is rejected with a note. Otherwise the list and field are
    /// cleared before the search request goes out.
    /// </summary>
    public void FriendSearchClick(UIButton btn)
    {
        string searchtext = Serch_Text.Text;
        if (searchtext.Length <= 0 || searchtext == " ")
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.InputCannotBeEmpty);
            return;
        }
        AddFriendsDetailList.ClearList(true);
        Serch_Text.Text = string.Empty;
        OPCloseConectingWaiting(true, true);
        NetControl.instance.netbase.SearchMyPlayerInfo(searchtext);
    }
    /// <summary>
    /// Items alternate between the two prefabs through Addfriend_color: the first uses Mover1, the
    /// next Mover2, and so on. The level button carries the user's ID in Data for
    /// ViewRoleInfoClick. The photo loads into the one-element icon list.
    /// </summary>
    private UIListItemContainer CreateApplyItem(PtSearchedUserInfo onlineUser)
    {
        UIListItemContainer item;
        if (Addfriend_color)
            item = (Instantiate(AddFriendMover1) as GameObject).GetComponent<UIListItemContainer>();
        else item = (Instantiate(AddFriendMover2) as GameObject).GetComponent<UIListItemContainer>();
        Addfriend_color = !Addfriend_color;
        item.name = onlineUser.RoleName;

        HelperTool.FindChildGameObject(item.gameObject, "FriendAdderMoverNameText").GetComponent<SpriteText>().Text = onlineUser.RoleName;
        HelperTool.FindChildGameObject(item.gameObject, "FriendAdderLevelText").GetComponent<SpriteText>().Text = onlineUser.Level.ToString();
        UIButton playerButton = HelperTool.FindChildGameObject(item.gameObject, "FriendAdderLevel").GetComponent<UIButton>();
        playerButton.scriptWithMethodToInvoke = this;
        playerButton.methodToInvoke = "ViewRoleInfoClick";
        playerButton.Data = onlineUser.UserID;
        playerButton.name = "AddFriendsDetail Window";
        SimpleSprite playerIcon = HelperTool.FindChildGameObject(item.gameObject, "FriendDetailMover_PlayerImage").GetComponent<SimpleSprite>();
        List<SimpleSprite> iconList = new List<SimpleSprite>();
        iconList.Add(playerIcon);
        LoadPhotoManager.instance.ApplyPhoto(friend_photo_apply_id, onlineUser.Icon, iconList, 92, 92, onlineUser.Gender);
        return item;
    }
    public void ReceiverMySearchInfo(PtSearchedUserList searcheduserlist)
    {
        // Replies that arrive after leaving the search tab are dropped, and the waiting indicator
        // stays as it is.
        if (addfriend_state != AddFriend_State.FriendApply_Search)
            return;
        OPCloseConectingWaiting(false, false);

        if (searcheduserlist.Count > 0)
        {
            foreach (PtSearchedUserInfo searchedUser in searcheduserlist)
            {
                AddFriendsDetailList.AddItem(CreateApplyItem(searchedUser));
            }
        }
        else
        {
            ExceptionWindowShow(CatsGameDefines.SearchFailNoteText, false);
        }
    }
    /// <summary>
    /// Maps a tab's name to its sub-state. Any other name, the search tab's included, gives
    /// Empty_State.
    /// </summary>
    private AddFriend_State GetAddFriendStateByName(string str)
    {
        switch (str)
        {
            case "AddLabel_Activly":
                return AddFriend_State.FriendDetail_Active;
            case "AddLabel_Request":
                return AddFriend_State.FriendDetail_Apply;
            case "AddLabel_Invite":
                return AddFriend_State.FriendApply_Invite;
            default: return AddFriend_State.Empty_State;
        }
    }
    #endregion


    public void FriendDetailDealYesApply(UIButton btn)
    {
        // The list index comes from the item container that is the button's parent. The item is
        // removed before the accept goes out, and the button's Data holds the applicant's ID.
        int listindex = btn.transform.parent.GetComponent<UIListItemContainer>().Index;
        AddFriendsDetailList.RemoveItem(listindex, true);
        FriendAppyDeal(true, (int)btn.Data);
    }
    public void FriendDetailDealNoApply(UIButton btn)
    {
        // Same as the accept path, except that the apply is refused.
        int listindex = btn.transform.parent.GetComponent<UIListItemContainer>().Index;
        AddFriendsDetailList.RemoveItem(listindex, true);
        FriendAppyDeal(false, (int)btn.Data);
    }
}
