/*
 * Runs the friends side of the house screen: the friend-apply and proposal notices, the notice bar
 * with its buttons, and a friend panel with five tabs (friends, nearby, clan, room and blacklist)
 * that lists players ten to a page and opens a button bar on the picked row. ShowFriendsWindowInit
 * must run first, because it creates the list, the page stack and the comparer and hooks all five
 * tabs to FriendsRadioButtonSelected. Each tab switch calls FriendSelectClear, sets friends_state,
 * then builds the list locally or asks the server. friends_state, My_Friends_List,
 * FriendListIndex, good_list and FriendSelectId are shared by every part. Network replies come
 * back through DeleFriendSucess, AddFriendSucess, RemoveFromBlackListSuccess and FrendsLogInOut.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;


public partial class UIHouse:UIBase {

    #region 10000 窗口处理


    #region  9999  通知好友申请
    /// <summary>
    /// The note is queued through AddOneShowToNoteList, not shown at once. Its confirm button calls
    /// CpmfirmProposalApply, which splits the Data string set here.
    /// </summary>
    private void PopOutProposalApply(protocol.PtCntUserGameLogInfo gamelog)
    {
        UINoteWindow uiwindow = new UINoteWindow();
        uiwindow.note1 = DataAnalysis.GetMessageText(CatsGameDefines.MESSAGE_Proposal,
                                                     gamelog.LogParam);
        uiwindow.UINoteActionComFirmDele=CpmfirmProposalApply;
        uiwindow.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        uiwindow.Data=gamelog.CommentMsg+"|"+gamelog.RelatedUserID;
        UINoteWindow.instance.AddOneShowToNoteList (uiwindow);
    }
    /// <summary>
    /// int.Parse throws FormatException on a non-numeric field, and fewer than three fields throw
    /// IndexOutOfRangeException before any request is sent.
    /// </summary>
    public void CpmfirmProposalApply(UINoteWindow note)
    {
        string[] temp= note.Data.ToString().Split('|');
        // Data was packed as CommentMsg|RelatedUserID, and CommentMsg holds both pet ids as
        // "mine|theirs" (see NetMarry), so temp[0] is my pet, temp[1] the applicant's pet and
        // temp[2] the applicant.
        NetControl.instance.netbase.AuditMakeProposal(int.Parse(temp[0]), int.Parse(temp[2]), int.Parse(temp[1]),1);
    }

    #endregion



    /// <summary>
    /// No note is shown here. The apply is only recorded in GameData, and the note sign is lit when
    /// a UIHouse instance exists.
    /// </summary>
    private void PopOutFriendApply(protocol.PtCntUserGameLogInfo gamelog)
    {

        GameData.instance.HasOffLineFriendApply=1;
        if(instance!=null)
        {
            instance.HasOffLineFriendApplyNote(true);
        }
    }
    /// <summary>
    /// Takes the oldest applicant id from friendappy and accepts it. An empty queue does nothing.
    /// Peek reads the id before Dequeue drops it.
    /// </summary>
    private void CpmfirmFriendApply()
    {

        int userid = -1;
        if (friendappy.Count < 1) return;
        userid = (int)friendappy.Peek();
        friendappy.Dequeue();
        NetFriend.instance.AuditFriendApply(userid, 1);
    }
    #endregion


    #region 9000 通知栏点击
    /// <summary>
    /// Fills the notice bar from one NoticeInfo and returns true when any of the three cases
    /// matched. The checks are not exclusive, so a later match overwrites the text, ids and buttons
    /// set by an earlier one.
    /// </summary>
    private bool SetShowProcess(NoticeInfo thisinfo)
    {
        bool re = false;

        if (thisinfo.logcontext == protocol.EnumGameLogContext.EGLC_FriendApply)
        {
            // Drops the first five characters of the message. A message shorter than five
            // characters makes Substring throw.
            notice_message.Text = CatsGameDefines.MESSAGE_FRIEND_APPLY.Substring(5,CatsGameDefines.MESSAGE_FRIEND_APPLY.Length-5);
            player_text.Text = thisinfo.RoleName;
            logtype = thisinfo.logtype;
            player_id = thisinfo.VisitUserID;
            ShowHideButtons(2);
            re = true;
        }

        if (thisinfo.otherstate == OTHERSTATE.VISITSTATE)
        {

            notice_message.Text = CatsGameDefines.Visit_Text;

            player_text.Text = thisinfo.RoleName;
            logtype = thisinfo.logtype;
            player_id = thisinfo.VisitUserID;
            // Only the visit case keeps the visitor's dog id, which NoteBoundGoods passes on.
            playerdog_id = thisinfo.CurUserDogId;
            ShowHideButtons(1);

            re = true;
        }

        if (thisinfo.otherstate == OTHERSTATE.INVITED)
        {            //是好友邀请
            notice_message.Text = CatsGameDefines.Friend_Invite_Show_Note;
            player_text.Text = thisinfo.RoleName;
            logtype = thisinfo.logtype;
            player_id = thisinfo.VisitUserID;
            ShowHideButtons(3);
            re = true;
        }


        // While another screen state is showing, the View button stays hidden. This matches the
        // Empty_State guard in TapToPlayerInfo and NoteTapToVisit.
        if (cur_showstate != SHOW_STATE.Empty_State)
        {
            Friend_Note_ViewBtn.Hide(true);
        }

        return re;
    }
    #region//控件显示
    /// <summary>
    /// sign picks the button set: any positive value shows View, 1 adds Apple (visit), 2 adds Yes
    /// (friend apply), and 3 adds Refuse and Invite. For example, 3 shows View, Refuse and Invite
    /// and hides Yes and Apple. 0 or less hides all five.
    /// </summary>
    public void ShowHideButtons(int sign)
    {
        Friend_Note_ViewBtn.Hide(sign <= 0);
        Friend_Note_YesBtn.Hide(sign != 2);
        Friend_Note_RefuseBtn.Hide(sign != 3);
        Friend_Note_InviteBtn.Hide(sign != 3);
        Friend_Note_AppleBtn.Hide(sign != 1);
    }
    #endregion

    #region//响应消息
    public void ComfirmFriendApply(UIButton btn)
    {
        // player_id is the user SetShowProcess stored from the last notice shown.
        NetFriend.instance.AuditFriendApply(player_id, 1);
    }

    public void TapToPlayerInfo(UIButton btn)
    {
        if (cur_showstate != SHOW_STATE.Empty_State)
            return;
        
        // CheckUIFocus runs before the role info request so the player's info can be viewed from
        // inside the room.
        CheckUIFocus();//处理在房间查看其他玩家
        RequestRoleInfoFromSever(player_id);
    }

    public void NoteTapToVisit(UIButton btn)
    {
        if (cur_showstate != SHOW_STATE.Empty_State)
            return;

        EnterVisitFriendFun(player_id);
    }
    public void NoteBoundGoods(UIButton btn)
    {

        // Uses both ids kept by the visit case of SetShowProcess. In the other cases playerdog_id
        // keeps whatever it last held.
        RoomsBoundGoods(player_id, playerdog_id);
    }
    //好友宠物邀请拒绝
    public void NoteRefuseInvite(UIButton btn)
    {
        NetFriend.instance.RefuseOneInvite(player_id);
    }
    #endregion
    #endregion



    #region  3000 好友功能

    /// <summary>
    /// An id of 0 or less, such as the -1 FriendSelectId holds when nothing is picked, opens
    /// nothing.
    /// </summary>
    private void EnterSendMailWithFunc(int cur_select_id)
    {
        if (cur_select_id > 0)//邮件
        {
            CheckUIFocus();//半透明按钮不透明操作
            if (UIChatBroad.instance != null)
            {
                UIChatBroad.instance.EnterSendMail(cur_select_id);
            }
        }
    }
    /// <summary>
    /// Only ids in the friend list can be chatted with. An offline friend gets an error window and
    /// radio button 2 is selected. An online one opens the private chat and selects radio button 1.
    /// </summary>
    private void EnterChatWithFunc(int cur_select_id)
    {
        if (cur_select_id > 0)
        {
            if (GameData.instance.FriendList.ContainsKey(cur_select_id) == false)
                return;

            if (GameData.instance.FriendList[cur_select_id].C_IsOnline == 0)//聊天者点击聊天对象已下线
            {
                MyExceptionManager.instance.ExceptWindowShow(CatsGameDefines.Cannot_Chat_Off_Liner_User);
                UIL2TypeWindow.instance.SelectRadioButton(2);
            }
            else
                if (UIChatBroad.instance != null)
                {
                    UIChatBroad.instance.EnterPrivateChat(cur_select_id);
                    UIL2TypeWindow.instance.SelectRadioButton(1);
                }
        }
    }

    private void EnterVisitFriendFun(int cur_select_id)
    {
        // CheckDogCanGoOut writes its refusal text into this string through ref.
        string getnowhowexcept = string.Empty;
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE ||
            newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
            //　处理狗狗回家只有在自己的房间　为了自己方便添加的。其他地方都不会影响
        {
            // The go-out check runs only in the player's own house or backyard. From other scenes
            // the visit goes ahead without it.
            if ( CheckDogCanGoOut(ref getnowhowexcept)==false)
            {
                ExceptionWindowShow(getnowhowexcept,true);
                return;
            }
        }

        // The visit kind depends only on whether the target is in the local friend list at this
        // moment.
        if(GameData.instance.FriendList.ContainsKey(cur_select_id))
        {
            GameData.instance.Visit_Behaviour=VISIT_BEHAVIOUR.Friend_House;
        }
        else
        {
            GameData.instance.Visit_Behaviour=VISIT_BEHAVIOUR.NotFriend_House;
        }

        // Drops lying in the room are collected before the visit request leaves the scene.
        if(GetDropManager.instance!=null)
            GetDropManager.instance.CollectAllDrops();

        NetFriend.instance.VisitUser(newGameMain.instance.selectDogManager.dog_id, cur_select_id, 0, 0);
    }

    //状态选择
    private void ChangeFriendsState(FRIENDS_STATE state)
    {
        // The tutorial gets the current screen state and the new friends state before
        // friends_state changes.
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int) state);
        friends_state = state;
        // Any open button bar is flagged here, so a switch, including the switch to Empty, leaves
        // no bar from the previous tab.
        if (FriendButtonbar != null)
        {
            FriendButtonbar.IsHideMoodDestroy = true;
			FriendButtonbar.Dis_Enalbe=true;
        }
    }


    private void SetFriendShowItemDel(GetObjShowItem del)
    {
        // A null delegate keeps the current one, so AddSomeFriendsItem keeps its item builder.
        if (del != null)
        {
            GetFriendShowItem = null;
            GetFriendShowItem = del;
        }
    }

    private void ShowFriendsWindowInit()
    {
        // FindPanel caches the panel by name, so later transitions that hide it do not lose it.
        DeleteFriendPanel = FindPanel("DeleteFriends Window");
        FriendSelectId = -1;
        friends_state = FRIENDS_STATE.Empty;

        go = GameObject.Find("Label_Friends");
        friends_rb = go.GetComponent<UIRadioBtn>();
        friends_rb.Text = CatsGameDefines.Btn_Label_CareBar_Friend;
		go = GameObject.Find("Label_Nearby");
        nearby_rb = go.GetComponent<UIRadioBtn>();
		nearby_rb.Text = CatsGameDefines.Btn_Label_CareBar_Actively;
        //好友中添加小队
		go = GameObject.Find("Label_ClanFriend");
		clan_rb = go.GetComponent<UIRadioBtn>();
		clan_rb.Text = CatsGameDefines.ClanWord;

        //好友中添加房间
        rooms_rb = GameObject.Find("Label_Room").GetComponent<UIRadioBtn>();
        rooms_rb.Text = CatsGameDefines.Btn_Label_CareBar_Room;
        
        //好友中添加黑名单
        blackList_rb = GameObject.Find("Label_BlackList").GetComponent<UIRadioBtn>();
        blackList_rb.Text = CatsGameDefines.BlackList;

        SetButtonMethodInCurScript("Label_Invite_Btn","OpInviteFun");
		SetButtonText("Label_Invite_Btn",CatsGameDefines.Friend_Invite_Show_Text_Note);
        //邀请添加小队邀请界面

        Default_Boy_Image = (Texture2D) Resources.Load("Image/Player/player_boy");
        Default_Girl_Iamge = (Texture2D) Resources.Load("Image/Player/player_girl");
        FriendNumStateText = GameObject.Find("FriendNumStateText").GetComponent<SpriteText>();

        // The page text must be found before ShowCurPageNumText writes it. With friends_state just
        // set to Empty, FriendCurPageNum gives 1.
        FriendPageNumText = GameObject.Find("FriendPageText").GetComponent<SpriteText>();
        ShowCurPageNumText();
        
        // In the Nearby tab the depth of this stack is the page number shown.
        online_friend_page = new Stack<int>();

        My_Friends_List = new ArrayList();
        Friends_Compare = new FRIENDS_COMPARE();


        // Each tab's object name must be "Label_" followed by a FRIENDS_STATE name, because
        // FriendsRadioButtonSelected parses the state from it.
        friends_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);
        nearby_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);
        rooms_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);
		clan_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);
        blackList_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);
    }

    void FriendsRadioButtonSelected(IUIObject obj)
    {
        UIRadioBtn switchbtn = (UIRadioBtn) obj;
		// Tab changes fire for the button turning off as well. Only the one turning on goes on.
		if (!switchbtn.Value)
        {
            return;
        }
		// The clear resets the state to Empty and stops the previous tab's photo loading. It has
		// to run before the new state is set.
		FriendSelectClear();

        cur_showname = switchbtn.name;
        // Substring(6) strips "Label_", so "Label_ClanFriend" gives ClanFriend. A name that is not
        // a FRIENDS_STATE member makes Enum.Parse throw.
        cur_showname = cur_showname.Substring(6);

        ChangeFriendsState((FRIENDS_STATE) Enum.Parse(typeof (FRIENDS_STATE), cur_showname));

        // Only the friends and blacklist tabs show a page number here. The others clear the friend
        // count text.
        if (friends_state == FRIENDS_STATE.Friends || friends_state == FRIENDS_STATE.BlackList)
            ShowCurPageNumText();
        else
            ShowHideFriendNumStateText(false);

        // A new photo request id is taken after the clear, so rows built for the new tab load
        // under it and the next clear can stop them.
        friend_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
        switch (friends_state)
        {
            case FRIENDS_STATE.Friends:
                CreateFriendsUserList();
                break;
            case FRIENDS_STATE.Room:
                // In a friend's house or backyard the room tab lists the visited user's roommates,
                // and anywhere else the player's own.
                if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE ||
                    newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
                {
                    NetFriend.instance.GetMyRoomieList(GameData.instance.VisitUserRoleInfo.UserID);
                }
                else
                {
                    NetFriend.instance.GetMyRoomieList(GameData.instance.RoleInfo.UserID);
                }
                break;
            case FRIENDS_STATE.Nearby:

                // The stack is reset to one entry, page 1, and the apply count and last id start
                // over before the first page of online non-friends is asked for.
                online_friend_page.Clear();
                online_friend_page.Push(0);
                ShowCurPageNumText();
                online_friend_apply_count = 0;
				
                Last_Online_ID = -1;
                online_friend_has_apply = true;
                Frinend_Online_Over = false;
                NetControl.instance.netbase.GetOnlineNonfriendsList(0,0);
                
                // If StopResetForApplyFriendTimeOut is not called within five seconds, the
                // coroutine closes the waiting window and shows a network error.
                StartCoroutine("ResetForApplyFriendTimeOut");
                break;
			case FRIENDS_STATE.ClanFriend:
				OpClanFriendList();
				break;
            case FRIENDS_STATE.BlackList:
                ShowBlackList();
                break;
            default:
                break;
        }
    }


    private void FriendSelectClear()
    {
        FriendSelectId = -1;
        FriendSelectName = string.Empty;

        // Only the non-friends offset is reset. The friends tab keeps its offset in GameData.
        _friendlistindex = 0;
        ShowCurPageNumText();
        FriendFrameClear();
        good_list.ClearList(true);
        ShowHideFriendNumStateText(false);
        // Photo loading is stopped only when a tab was showing. The unbraced if covers just the
        // next line, so the state change to Empty always runs.
        if(friends_state!=FRIENDS_STATE.Empty)
        LoadPhotoManager.instance.OverTheEnumerator(friend_photo_apply_id);
        ChangeFriendsState(FRIENDS_STATE.Empty);
    }

    public void FriendFrameClear()
    {
        FriendSelectId = -1;
        FriendSelectName = string.Empty;
        ShowCurPageNumText();
    }

    public void FriendsItemClick(UIButton btn)
    {
        // btn.Data is the row's user id. Clicking the player's own row still leaves that id
        // selected, but returns before any bar opens.
        FriendSelectId = (int) btn.Data;
        if (FriendSelectId == GameData.instance.RoleInfo.UserID)
        {
            return;
        }

        if (friends_state == FRIENDS_STATE.Room)
        {
            // In the room tab the row container's Data holds the roommate's dog id, not a user id.
            cur_user_dog_id = (int)btn.transform.parent.GetComponent<UIListItemContainer>().Data;
        }

        if(friends_state==FRIENDS_STATE.Nearby||friends_state==FRIENDS_STATE.ClanFriend)
        {
            // For nearby and clan rows the container's object name is kept as the name that the
            // blacklist dialog shows.
            cur_olusername=btn.transform.parent.name;
        }

        HelperTool.FindChildTransform(btn.transform.parent.gameObject, "Good_Bg_Inner").GetComponent<UIRadioBtn>().Value = true;

        FriendSelectName = btn.transform.parent.GetComponent<UIListItemContainer>().Text;

        protocol.PtCntUserFriendInfo thisuser = new protocol.PtCntUserFriendInfo();

        // Friends update the online flag. For a non-friend IsSelectFriendOnline keeps the value
        // from an earlier pick.
        if (GameData.instance.FriendList.ContainsKey(FriendSelectId))
        {
            thisuser = GameData.instance.FriendList[FriendSelectId];
            if (friends_state == FRIENDS_STATE.Friends)
                cur_olusername = thisuser.RoleName;
            IsSelectFriendOnline = thisuser.C_IsOnline == 1;
        }

        // Clan members get the friend bar or the stranger bar depending on whether they are
        // already friends.
        if(friends_state==FRIENDS_STATE.ClanFriend)
        {
			if(GameData.instance.FriendList.ContainsKey(FriendSelectId))
				ShowFriendButtonBar(btn.gameObject, "clanfriend");
			else ShowFriendButtonBar(btn.gameObject, "clanstranger");
            return;
        }

        ShowFriendButtonBar(btn.gameObject);
    }

    private void ShowFriendButtonBar(GameObject btn, string mesg = "")
    {
        // The bar is built once from its prefab and then reused, moved to the clicked row each
        // time.
        if (FriendButtonbar == null)
        {
            FriendButtonbar = HelperTool.NewGameObject("New Prefab/MainHouseUI/ButtonBar").GetComponent<ButtonBar>();
        }
        FriendButtonbar.loacl_parent_transfrom = btn.transform.parent;
        FriendButtonbar.pos = btn.transform.localPosition;

        FriendButtonbar.ResetButton();
        // Buttons 1 (view) and 2 (visit) are set for every tab. Buttons 3 and 4 depend on the tab,
        // e.g. an offline friend with IsPGTalkSet gets mail on 3 and no 4, while the blacklist
        // keeps only view.
        FriendButtonbar.SetButtonMethod_1(this, "FriendViewInfoClick", CatsGameDefines.Btn_Lable_View_Friend_Text);
        FriendButtonbar.SetButtonMethod_2(this, "VisitFriendClick", CatsGameDefines.Visit_Btn_Show_Text);

        if (friends_state == FRIENDS_STATE.Nearby || mesg=="clanstranger")
        {
            FriendButtonbar.SetButtonMethod_3(this, "CareAddFriendClick", CatsGameDefines.AddFriend_Btn_Show_Text);
            FriendButtonbar._4_Button.Hide(true);
        }

        if (friends_state == FRIENDS_STATE.Friends || mesg=="clanfriend")
        {
            
            // Chat and mail on button 3 both need IsPGTalkSet. An online friend without it gets no
            // method set on button 3 by this call.
            if (IsSelectFriendOnline)
            {
                if (GameData.instance.IsPGTalkSet)
                    FriendButtonbar.SetButtonMethod_3(this, "ChatWithClick", CatsGameDefines.Btn_Lable_Chat_Friend_Text);
            }
            else
            {
                if (GameData.instance.IsPGTalkSet)
                    FriendButtonbar.SetButtonMethod_3(this, "SendMailToFriend", CatsGameDefines.SendMailWord);
                else
                    FriendButtonbar._3_Button.Hide(true);

                FriendButtonbar._4_Button.Hide(true);
            }
            //好友的房间和家庭不能邀请
            if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE ||
                newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
            {
                FriendButtonbar._4_Button.Hide(true);
            }
            else
            {
                FriendButtonbar.SetButtonMethod_4(this, "InviteFriend", CatsGameDefines.Friend_Invite_Show_Text_Note);
            }
        }

        if (friends_state == FRIENDS_STATE.Room)
        {
            // Gifts to a roommate are offered only outside a friend's house or backyard.
            if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE ||
                newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
            {
                FriendButtonbar._3_Button.Hide(true);
            }
            else
            {
                FriendButtonbar.SetButtonMethod_3(this, "RoomBundsGoods", CatsGameDefines.Friend_SendApple_Show_Text_Note);
            }
            FriendButtonbar._4_Button.Hide(true);

        }

		if (friends_state == FRIENDS_STATE.BlackList)
		{
            FriendButtonbar._2_Button.Hide(true);
            FriendButtonbar._3_Button.Hide(true);
            FriendButtonbar._4_Button.Hide(true);
		}
    }

    //FriendListIndex 不同好友列表重新定义
    //目前有，MyFriend，网上在线好友
    private int FriendListIndex
    {
        // Offset of the first row on the page. The friends tab keeps it in GameData, so reopening
        // the tab returns to the same page. The other tabs use _friendlistindex, which
        // FriendSelectClear resets to 0.
        get
        {
            if (friends_state == FRIENDS_STATE.Friends)
            {
                return GameData.instance.FriendList_Index;
            }
            else
                return _friendlistindex;

        }
        set
        {
            if (friends_state == FRIENDS_STATE.Friends)
            {
                GameData.instance.FriendList_Index = value;
            }
            else
                _friendlistindex = value;

        }
    }

    private void MyFriendLastNextPage(bool isnext)
    {
        if (isnext == false) //上一页
        {
            // Going back from the first page wraps to the last page, e.g. 25 entries gives offset
            // 20, and exactly 20 entries give offset 10.
            if (FriendListIndex < 10)
            {
                // With an empty list, (0 - 1) / 10 truncates to 0 in C#, so the offset stays 0.
                FriendListIndex = ((My_Friends_List.Count - 1) / 10) * 10;
            }
            else
            {
                // An offset that is not a page start is snapped down to one, e.g. 23 becomes 20.
                if (FriendListIndex % 10 > 0)
                {
                    FriendListIndex = FriendListIndex - FriendListIndex % 10;
                }
                else
                {
                    FriendListIndex = FriendListIndex - 10;
                }
            }
        }
        else //下一页
        {
            // Next wraps to 0 from the last page, e.g. 25 entries: offset 20 wraps; with 20
            // entries offset 10 wraps.
            if (FriendListIndex + 10 >= My_Friends_List.Count)
            {
                FriendListIndex = 0;
            }
            else
            {
                FriendListIndex = FriendListIndex + 10;
            }
        }
        ShowFriendListPage();
    }

    public void FriendLastClick(IUIObject obj)
    {
        //up期间不切换页
        if (IsFriendListCreatFin == false)
            return;
        // The room tab has no paging here. The blacklist pages like the friends list because both
        // are held in My_Friends_List.
        switch (friends_state)
        {
            case FRIENDS_STATE.Friends:
                MyFriendLastNextPage(false);
                break;
            case FRIENDS_STATE.Nearby:
                NextbyLastNextPage(false);
                break;
			case FRIENDS_STATE.ClanFriend:
				ClanbyLastNextPage(false);
				break;
            case FRIENDS_STATE.BlackList:
                MyFriendLastNextPage(false);
                break;
        }
    }

    public void FriendNextClick(IUIObject obj)
    {
        //up期间不切换页
        if (IsFriendListCreatFin == false)
            return;
        switch (friends_state)
        {
            case FRIENDS_STATE.Friends:
                MyFriendLastNextPage(true);
                break;
            case FRIENDS_STATE.Nearby:
                NextbyLastNextPage(true);
                break;
			case FRIENDS_STATE.ClanFriend:
				ClanbyLastNextPage(true);
				break;
            case FRIENDS_STATE.BlackList:
                MyFriendLastNextPage(true);
                break;
        }
    }

    private int GetCurFriendPage()
    {
        // Offsets 0 to 9 give page 1 and offset 20 gives page 3.
        return (FriendListIndex / 10 + 1);
    }

    private void ShowCurPageNumText()
    {
        // Every "X" in the template is replaced with the page number.
        FriendPageNumText.Text =CatsGameDefines.PageNumShowText.Replace("X",FriendCurPageNum.ToString());
    }

    private int FriendCurPageNum
    {
        get
        {
            // Nearby counts pages by the depth of its stack and clan by FriendClanPageNum. Room
            // and Empty always show 1.
            switch (friends_state)
            {
                case FRIENDS_STATE.Friends:
                    return GetCurFriendPage();
                case FRIENDS_STATE.Nearby:
                    return online_friend_page.Count;
                case FRIENDS_STATE.ClanFriend:
                    return FriendClanPageNum;
                case FRIENDS_STATE.BlackList:
                    return GetCurFriendPage();
            }
            return 1;
        }
    }

    private void ShowHideFriendNumStateText(bool istrue)
    {
        if (istrue == true)
            FriendNumStateText.Text = "(" + My_Friends_List.Count + "/" +GameData.instance.RoleSelfInfo.C_FriendLimit + ")";
        else
            FriendNumStateText.Text = string.Empty;
    }

	//好友上下线状态操作
	public void FrendsLogInOut(int friendid,bool islogin)
	{
        // Rows are tinted only while the friends tab is showing in the friends screen state. Each
        // row with that id is updated.
        if(friends_state==FRIENDS_STATE.Friends&&
	  	    cur_showstate==SHOW_STATE.Friends_State && good_list.Count>0)
        {
            for (int i = 0; i < good_list.Count; i++)
            {
                UIListItemContainer c_item = good_list.GetItem(i).gameObject.GetComponent<UIListItemContainer>();
                if ((int)c_item.Data == friendid)
                {
                    SimpleSprite headface =
                        HelperTool.FindChildGameObject(c_item.gameObject, "CareFriendImage").GetComponent<SimpleSprite>();
                    // A login sets full white and a logout the grey used for offline friends.
                    if (islogin)
                    {
                        headface.SetColor(Color.white);
                    }
                    else
                        headface.SetColor(new Color(unlog_c, unlog_c, unlog_c, 1));
                }
            }
        }
	}

    private UIListItemContainer CreateFriendItem(object data)
    {
        protocol.PtCntUserFriendInfo thisData = (protocol.PtCntUserFriendInfo) data;

        // Both the container and its button carry the friend's user id. FriendsItemClick,
        // DeleFriendSucess and FrendsLogInOut match rows by it.
        UIListItemContainer recontain =
            ((GameObject) Instantiate(CareFriend_BG)).GetComponent<UIListItemContainer>();
        recontain.Text = thisData.RoleName;
        recontain.Data = thisData.FriendUserID;
        UIButton itembg = HelperTool.FindChildGameObject(recontain.gameObject, "FriendItem_Bg").GetComponent<UIButton>();
        itembg.scriptWithMethodToInvoke = this;
        itembg.methodToInvoke = "FriendsItemClick";
        itembg.Data = thisData.FriendUserID;
        

        SpriteText careLevel = HelperTool.FindChildGameObject(recontain.gameObject, "CareFriendLevelText").GetComponent<SpriteText>();
        careLevel.Text = thisData.Level.ToString();
        SimpleSprite headface = HelperTool.FindChildGameObject(recontain.gameObject, "CareFriendImage").GetComponent<SimpleSprite>();

        List<SimpleSprite> applycomponet = new List<SimpleSprite>();

        applycomponet.Add(headface);
        // The head photo loads at 86 by 86 under the current tab's request id, so a tab switch can
        // stop it.
        LoadPhotoManager.instance.ApplyPhoto(friend_photo_apply_id, thisData.Icon, applycomponet, 86, 86, thisData.Gender);

        if (thisData.C_IsOnline != 1)
        {
            headface.Color = new Color(unlog_c, unlog_c, unlog_c, 1);
        }

        return recontain;
    }

    private void AddSomeFriendsItem()
    {
        // FriendListIndex serves as the loop cursor and is put back afterwards, so the stored
        // offset still points at the page start.
        friendlist_index = FriendListIndex;
        count = 0;
        while (FriendListIndex < My_Friends_List.Count)
        {
            // count is raised before the check, so the 11th row breaks the loop. With 25 entries
            // and offset 20, five rows are added. Without an item builder, nothing is added.
            if (++count > 10 || GetFriendShowItem == null)
            {
                break;
            }

            UIListItemContainer thisContainer = GetFriendShowItem(My_Friends_List[FriendListIndex]);
            if (count == 1)
            {
                GetFirstItemSelect(My_Friends_List[FriendListIndex],thisContainer.gameObject);
            }
            good_list.AddItem(thisContainer);

            FriendListIndex++;
        }
        FriendListIndex = friendlist_index;
    }

    private void FriendGetFirstItem(protocol.PtCntUserFriendInfo friend)
    {
        FriendSelectId =  friend.FriendUserID;
        FriendSelectName = friend.RoleName;
    }

    private void GetFirstItemSelect(object friend,GameObject container)
    {
        // Only the friends and blacklist tabs take the first row as the selection. Other tabs only
        // highlight it.
        if (friends_state == FRIENDS_STATE.Friends ||friends_state==FRIENDS_STATE.BlackList)
        {
            FriendGetFirstItem((protocol.PtCntUserFriendInfo)friend);
        }
        HelperTool.FindChildTransform(container, "Good_Bg_Inner").GetComponent<UIRadioBtn>().
             Value = true;
    }

    public void CreateFriendsUserList()
    {
        My_Friends_List.Clear();

        // GameData.FriendList is a SortedDictionary keyed by user id. The copy is then re-sorted
        // with Friends_Compare before paging.
        SortedDictionary<int, protocol.PtCntUserFriendInfo>.Enumerator itertorfriendlist =
            GameData.instance.FriendList.GetEnumerator();

        while (itertorfriendlist.MoveNext ())
        {
            My_Friends_List.Add(itertorfriendlist.Current.Value);
        }
        My_Friends_List.Sort(Friends_Compare);

        ShowHideFriendNumStateText(true);

        SetFriendShowItemDel (CreateFriendItem);
        ShowFriendListPage ();
    }



    private void ShowFriendListPage()
    {
        // The flag is false during the rebuild, so page clicks that arrive meanwhile are ignored.
        IsFriendListCreatFin = false;
        if (good_list.Count > 0)
            good_list.ClearList(true);
        ShowCurPageNumText ();
        AddSomeFriendsItem ();
        IsFriendListCreatFin = true;
    }

    public void FriendAddDeleteClick(UIButton btn)
    {
        if (friends_state == FRIENDS_STATE.Friends ||
            friends_state==FRIENDS_STATE.BlackList)
        {
            string addfriend_name = string.Empty;
            if (FriendSelectId > 0)
            {
                // The name comes from the rows on the current page. A selection not on this page
                // leaves it empty.
                for (int i = 0; i < good_list.Count; i++)
                {
                    IUIListObject selectbutton = good_list.GetItem(i);
                    if ((int) selectbutton.Data == FriendSelectId)
                    {
                        addfriend_name = selectbutton.Text;
                    }
                }
                if (friends_state == FRIENDS_STATE.Friends)
                {
                    FriendAddDeleteFunction(addfriend_name, FriendSelectId);
                }else
                {
                    //移除黑名单
                    HelperTool.ShowDialog(CatsGameDefines.REMOVE_FROM_BLACKLIST.Replace("XX",addfriend_name), ()=>
                                          {
                        // The lambda reads FriendSelectId when the dialog is confirmed, not when
                        // it was opened.
                        NetFriend.instance.RemoveFromBlackList(FriendSelectId);
                    },UINoteWindow.UINoteStyle.Two_Button);
                	
                }
	
            }
        }
    }
    
    public void DeleFriendSucess(int id)
    {
        if (friends_state == FRIENDS_STATE.Friends)
        {
            for (int i = 0; i < My_Friends_List.Count; i++)
            {
                protocol.PtCntUserFriendInfo player_info_del = (protocol.PtCntUserFriendInfo) My_Friends_List[i];
                if (player_info_del.FriendUserID == id)
                {
                    My_Friends_List.RemoveAt(i);
                    break;
                }
            }
            // The count text is refreshed after the list removal. The row is then removed from the
            // page without refilling it from the next page.
            ShowHideFriendNumStateText(true);

            for (int i = 0; i < good_list.Count; i++)
            {
                IUIListObject del_lt = good_list.GetItem(i);
                if ((int) del_lt.Data == id)
                {
                    good_list.RemoveItem(i, true);
                    break;
                }
            }
        }
		// A deleted friend whose house is being visited switches that house out of friend mode.
		if(newGameMain.instance.curScene==newGameMain.GameScene._FRIENDSHOUSE && 
            GameData.instance.VisitUserRoleInfo.UserID==id)
		{
			ChangeOtherPlayerHouseMode(false);
			CheckUIFocus();
		}
	
    }

    public void AddFriendSucess(protocol.PtCntUserFriendInfo fi)
    {
        if(newGameMain.instance.curScene==newGameMain.GameScene._FRIENDSHOUSE && 
           GameData.instance.VisitUserRoleInfo.UserID==fi.FriendUserID)
		{
			ChangeOtherPlayerHouseMode(true);
		}
			
        if (friends_state == FRIENDS_STATE.Friends)
        {
            // The new friend is drawn at once only when the current page is the last one and has
            // a free slot; otherwise it shows after the next page change.
            if (FriendListIndex + 10 > My_Friends_List.Count && GetFriendShowItem != null)
                good_list.AddItem(GetFriendShowItem(fi));
            // The new friend is appended after the draw check, so the check counts the list
            // without it. The order stays unsorted until CreateFriendsUserList runs again.
            My_Friends_List.Add(fi);
            ShowHideFriendNumStateText(true);


        }
    }
    //end Friend


    #region Hide2

    public void ShowBlackList()
    {
        My_Friends_List.Clear();

        List<protocol.PtCntUserFriendInfo> bll = GameData.instance.BlackList;
        // A null blacklist shows an empty list. No count is shown for the blacklist.
        if (bll != null)
        {
            My_Friends_List.AddRange(bll);
        }
        My_Friends_List.Sort(Friends_Compare);
        ShowHideFriendNumStateText(false);
        SetFriendShowItemDel(CreateFriendItem);
        ShowFriendListPage();
    }


	public void OnAddToBlackListButtonClick(IUIObject obj)
	{
		FriendButtonbar.Dis_Enalbe = true;
		int selectUserId = -1;
		if (cur_showstate == SHOW_STATE.Friends_State)
		{
			// In the friends screen state the target is the picked row. Elsewhere it is the
			// button's int Data, or -1 when Data is not an int.
			selectUserId = FriendSelectId;
		}
		else if(obj.Data is int)
		{
			selectUserId = (int)obj.Data;
		}
		
		
        // Refuses when any of the player's dogs has this user as its mate.
        foreach (protocol.PtCntUserDogInfo d in GameData.instance.RoleInfo.DogList)
        {
            if (d.MateUserID == selectUserId)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.
						CANNOT_ADD_TO_BLACKLIST_BECAUSE_MATE);
                return;
            }
        }

        // The dialog shows cur_olusername, which FriendsItemClick set for the last picked row. The
        // captured local selectUserId is what gets sent.
        HelperTool.ShowDialog(CatsGameDefines.ADD_TO_BLACK_LIST.Replace("XX", cur_olusername), () =>
        {
            NetFriend.instance.AddToBlackList(selectUserId);
        },UINoteWindow.UINoteStyle.Two_Button);
    }

	public void RemoveFromBlackListSuccess(int targetUserId)
	{
		// Rows are removed only while the blacklist tab is showing. Otherwise nothing local
		// changes.
		if (friends_state == FRIENDS_STATE.BlackList)
        {
            for (int i = 0; i < My_Friends_List.Count; i++)
            {
                protocol.PtCntUserFriendInfo player_info_del = (protocol.PtCntUserFriendInfo) My_Friends_List[i];
                if (player_info_del.FriendUserID == targetUserId)
                {
                    My_Friends_List.RemoveAt(i);
                    break;
                }
            }

            for (int i = 0; i < good_list.Count; i++)
            {
                IUIListObject del_lt = good_list.GetItem(i);
                if ((int) del_lt.Data == targetUserId)
                {
                    good_list.RemoveItem(i, true);
                    break;
                }
            }
        }
	}

    #endregion
    #endregion

    #region 好友列表，小队
	private void OpClanFriendList()
	{
		FriendClanPageNum = 1;
		TotalPage = 1;
		ShowCurPageNumText();
        // Without a guild (InGuildID of 0 or less), nothing is requested and the list stays empty
        // on page 1.
        if(GameData.instance.RoleInfo.InGuildID>0)
        {
		    ApplyClanMember(1,GameData.instance.RoleInfo.InGuildID);
        }
	}

	private void ApplyClanMember(int pagenum,int clanid)
	{
		// Asks for the given page of the clan's members, 30 members to a page.
		NetControl.instance.netbase.IGetGuildMemberList(clanid,pagenum,30);
	}
	private void ClanbyLastNextPage(bool isnext)
	{
		// Next on the last page and previous on the first page do nothing.
		if(isnext&&FriendClanPageNum<TotalPage)
		{
            IsFriendListCreatFin = false;
			good_list.ClearList(true);
			FriendClanPageNum+=1;
			ShowCurPageNumText();
			ApplyClanMember(FriendClanPageNum,GameData.instance.RoleInfo.InGuildID);
		}else
		if(!isnext&&FriendClanPageNum>1)
		{
            IsFriendListCreatFin = false;
            good_list.ClearList(true);
			FriendClanPageNum-=1;
			ShowCurPageNumText();
			ApplyClanMember(FriendClanPageNum,GameData.instance.RoleInfo.InGuildID);
		}
	}
	#endregion

    public void StopResetForApplyFriendTimeOut()
    {
        // The coroutine was started by name, so it can only be stopped by the same name.
        StopCoroutine("ResetForApplyFriendTimeOut");
    }

    private IEnumerator ResetForApplyFriendTimeOut()
    {
        // Runs only when not stopped first. After five seconds it closes both waiting windows and
        // shows the no-online-users network error.
        yield return new WaitForSeconds(5f);
        instance.OPCloseConectingWaiting(false, false);
        ExceptionWindowShow(CatsGameDefines.GetNoOnlineUserWithNetFault, true);
    }

}
