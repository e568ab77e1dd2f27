/*
 * Handles one reply packet. It reads the message number, then reads that message's fields from the
 * same stream in the order the server wrote them, and hands the result to GameData, an open window
 * or a waiting request. Login replies feed UILogin's message count, and login failures call
 * EndLogin. Windows such as UILogin, UIHouse and AdsManager may be absent; each use of them is
 * guarded, and the fields are read either way.
 */
using System;
using protocol;

/// <summary>
/// NetBase's own replies (numbers 4100-4199): each is read in the order the server wrote it and
/// handed to the method of the tree that receives it. Returns false for a number not in this block.
/// </summary>
public partial class NetBase
{
    private bool Parse(byte[] stream, int sessionID)
    {
        // Each read moves the stream position forward, so reading fields out of order or skipping
        // one shifts every field after it.
        VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
        // A two-byte number comes first; each case reads only what follows it.
        Int16 msgNO = os.ReadShort();
        GameData gd = GameData.instance;
        switch (msgNO)
        {
            #region 登录
            case 4100: // LS2C_UserLoginOK
                {
                    PtCntUserInfo accountinfo;
                    METHODS.PtCntUserInfo_Read(os, out accountinfo);
                    // The game and zone ids follow the account record on the wire and are stored
                    // in NetBase's fields.
                    Dog_gameID = os.ReadString();
                    Dog_zoneID = os.ReadString();
                    gd.UpdataAccountInfo(accountinfo);
                    // This counts as one of the two login messages UILogin waits for, and it is
                    // counted for guests too. 4110 counts the other, and 4105 checks that both
                    // arrived.
                    if (UILogin.instance != null)
                    {
                        // 登录界面保存的是服务器接受的账户
                        if (!m_IsGuest)
                        {
                            // Only a non-guest login stores its account and password in the login
                            // window.
                            UILogin.instance.SetAccountAndPassword(m_Account, m_Password);
                        }
                        UILogin.instance.IncreaseMessageCount();
                    }
                    return true;
                }
            case 4101: // LS2C_UserLoginFail
                {
                    PtKeyValueInfo errinfo;
                    // Each failure reply carries one PtKeyValueInfo;
                    // ServerLanguageInfoConfig.ParseInfo turns its Value into the text that is
                    // shown.
                    METHODS.PtKeyValueInfo_Read(os, out errinfo);
                    // Every login, register and create-role failure calls EndLogin before
                    // reporting the error.
                    EndLogin();
                    NetControl.instance.ReturnInformation(false, ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
                    if (UILogin.instance != null)
                    {
                        UILogin.instance.LoginFailUpdate();
                    }
                    return true;
                }
            case 4102: // LS2C_UserRegisterOK
                {
                    PtKeyValueInfo res;
                    METHODS.PtKeyValueInfo_Read(os, out res);
                    // A successful registration also ends the login attempt; the window is updated
                    // before the result is reported.
                    EndLogin();
                    if (UILogin.instance != null)
                    {
                        UILogin.instance.RegisterSucessUpdate();
                    }
                    NetControl.instance.ReturnInformation(true, ServerLanguageInfoConfig.ParseInfo(res.Value));
                    return true;
                }
            case 4103: // LS2C_UserRegisterFail
                {
                    PtKeyValueInfo errinfo;
                    METHODS.PtKeyValueInfo_Read(os, out errinfo);
                    EndLogin();
                    NetControl.instance.ReturnInformation(false, ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
                    return true;
                }
            case 4104: // LS2C_CreateRoleFail
                {
                    PtKeyValueInfo errinfo;
                    METHODS.PtKeyValueInfo_Read(os, out errinfo);
                    EndLogin();
                    // A create-role failure goes to its own NetControl handler instead of
                    // ReturnInformation.
                    NetControl.instance.CreateRoleFail(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
                    return true;
                }
            case 4105: // LS2C_EnterGameOK: 账户和角色两条都到了才进入游戏
                // With no login window the game is entered directly. With a window, ReceiveMessage
                // must confirm that the account and role replies both came in; otherwise the login
                // ends with an error.
                if (UILogin.instance == null || UILogin.instance.ReceiveMessage())
                {
                    EnterGame();
                }
                else
                {
                    EndLogin();
                    UILogin.instance.LoginError();
                }
                return true;
            case 4106: // LS2C_BuyDogFail
                {
                    PtKeyValueInfo errinfo;
                    METHODS.PtKeyValueInfo_Read(os, out errinfo);
                    // Unlike the login failures, this one does not call EndLogin.
                    NetControl.instance.BuyDogFail(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
                    return true;
                }
            case 4107: // LS2C_OperationFail: NetBase 自己的请求失败
                {
                    PtKeyValueInfo errinfo;
                    METHODS.PtKeyValueInfo_Read(os, out errinfo);
                    // The screen note is shown only if MyExceptionManager exists, but the waiting
                    // request is answered with the raw, untranslated value either way.
                    if (MyExceptionManager.instance != null)
                    {
                        MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
                    }
                    MyRequestChecker.OnAnswer(false, errinfo.Value);
                    return true;
                }
            case 4167: // LS2C_ChangeDogNameAndGenderOK
            case 4168: // LS2C_ChangeRoleNameAndGenderOK
                {
                    // The two success replies share the follow-up in the window and differ only in
                    // payload: a pet id, name and gender byte for 4167, and a role name and gender
                    // byte for 4168.
                    if (msgNO == 4167)
                    {
                        int userdogid = os.ReadInt();
                        // C# evaluates arguments left to right, so a read placed inside an
                        // argument list still takes the next field in order.
                        gd.UpdateDogName(userdogid, os.ReadString());
                        gd.UpdateDogGender(userdogid, os.ReadByte());
                        // InfoExChange refreshes the detail view only when it is showing this same
                        // pet of the player's own.
                        InfoExChange.instance.ModifyDogInfo();
                    }
                    else
                    {
                        // The name and gender are written straight into RoleInfo, and then the
                        // player view is refreshed.
                        gd.RoleInfo.RoleName = os.ReadString();
                        gd.RoleInfo.Gender = os.ReadByte();
                        InfoExChange.instance.ModifyRoleInfo();
                    }
                    if (UIHouse.instance != null)
                    {
                        // The success note shows only if the house window is open; the return to
                        // the detail page runs regardless.
                        UIHouse.instance.ExceptionWindowShow(CatsGameDefines.ChangeInfoSuccess, true);
                    }
                    // 回到详情页, 同返回按钮
                    UIL2TypeWindow.instance.BackBtnClick(null);
                    return true;
                }
            case 4169: // LS2C_ChangeNameAndGenderFail
                {
                    PtKeyValueInfo errinfo;
                    METHODS.PtKeyValueInfo_Read(os, out errinfo);
                    if (UIHouse.instance != null)
                    {
                        // A failure shows the server's message in the house window and changes no
                        // data.
                        UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
                    }
                    return true;
                }
            #endregion

            #region 登录时的角色数据
            case 4110: // LS2C_SetUserRoleInfo
                {
                    // Replies 4110 to 4119 fill GameData at login; of these, only 4110 counts
                    // toward UILogin's message total.
                    PtCntUserRoleInfo roleinfo;
                    METHODS.PtCntUserRoleInfo_Read(os, out roleinfo);
                    gd.SetUserRoleList(roleinfo);
                    if (UILogin.instance != null)
                    {
                        UILogin.instance.IncreaseMessageCount();
                    }
                    return true;
                }
            case 4111: // LS2C_SetUserSelfInfo
                {
                    PtCntUserSelfInfo selfinfo;
                    METHODS.PtCntUserSelfInfo_Read(os, out selfinfo);
                    gd.SetUserSelfInfo(selfinfo);
                    return true;
                }
            case 4112: // LS2C_SetUserDogList
                {
                    PtCntUserDogList doglist;
                    METHODS.PtCntUserDogList_Read(os, out doglist);
                    gd.SetUserDogList(doglist);
                    return true;
                }
            case 4113: // LS2C_SetUserGoodsBag
                {
                    PtCntUserGoodsList goodslist;
                    METHODS.PtCntUserGoodsList_Read(os, out goodslist);
                    gd.SetUserGoodsBag(goodslist);
                    return true;
                }
            case 4114: // LS2C_SetUserGatherList
                {
                    PtCntUserGatherList gatherlist;
                    METHODS.PtCntUserGatherList_Read(os, out gatherlist);
                    gd.SerUserGatherList(gatherlist);
                    return true;
                }
            case 4115: // LS2C_SetMallGoodsList
                {
                    PtCntGoodsMallList malllist;
                    METHODS.PtCntGoodsMallList_Read(os, out malllist);
                    gd.SetMallInfoList(malllist);
                    return true;
                }
            case 4116: // LS2C_SetDogMallList
                {
                    PtCntDogMallList malllist;
                    METHODS.PtCntDogMallList_Read(os, out malllist);
                    gd.SetDogMallList(malllist);
                    return true;
                }
            case 4117: // LS2C_SetPatternMallList
                {
                    PtCntPatternMallList malllist;
                    METHODS.PtCntPatternMallList_Read(os, out malllist);
                    gd.SetPatternMallList(malllist);
                    return true;
                }
            case 4118: // LS2C_ContinousLoginAward
                {
                    // The fields come in the order days, award id, count.
                    int days = os.ReadInt();
                    int awardid = os.ReadInt();
                    int num = os.ReadInt();
                    gd.SetContinousLoginAwardDays(days, awardid, num);
                    return true;
                }
            case 4119: // LS2C_ContinousLoginDays
                // 4119 carries only the day count and uses the one-argument overload.
                gd.SetContinousLoginAwardDays(os.ReadInt());
                return true;
            #endregion

            #region 角色与宠物的更新
            case 4120: // LS2C_UpdateRoleDiamond
                // Diamond and gold updates each carry a single int, which is passed to GameData.
                gd.UpdataRoleDiamond(os.ReadInt());
                return true;
            case 4121: // LS2C_UpdateAccountInfo
                {
                    PtCntUserInfo accountinfo;
                    METHODS.PtCntUserInfo_Read(os, out accountinfo);
                    gd.UpdataAccountInfo(accountinfo);
                    return true;
                }
            case 4122: // LS2C_UpdateUnLockGoods
                // Unlock lists arrive as one string and are passed on unparsed.
                gd.UpdataUnLockGoods(os.ReadString());
                return true;
            case 4123: // LS2C_UpdateUnLockDogs
                gd.UpdateUnLockDogs(os.ReadString());
                return true;
            case 4124: // LS2C_UpdateDogName
                {
                    int userdogid = os.ReadInt();
                    // Pet name and gender also arrive separately, as 4124 and 4125, without the
                    // window follow-up that 4167 triggers.
                    gd.UpdateDogName(userdogid, os.ReadString());
                    return true;
                }
            case 4125: // LS2C_UpdateDogGender
                {
                    int userdogid = os.ReadInt();
                    gd.UpdateDogGender(userdogid, os.ReadByte());
                    return true;
                }
            case 4126: // LS2C_UpdateDogsDonationAdd
                {
                    // The state comes first as an int cast to DatonionDogState, then the added
                    // value and a third int passed straight on.
                    DatonionDogState state = (DatonionDogState)os.ReadInt();
                    int addvalue = os.ReadInt();
                    gd.UpdateDogsDonationAdd(state, addvalue, os.ReadInt());
                    return true;
                }
            case 4127: // LS2C_LevelUpdateDogEnergy
                // Carries no fields after the number.
                gd.LevelUpdateDogEnergy();
                return true;
            case 4128: // LS2C_UpdateRoleInfo
                {
                    PtCntUserRoleInfo roleinfo;
                    METHODS.PtCntUserRoleInfo_Read(os, out roleinfo);
                    // 4128 and 4129 use the same record layouts as 4110 and 4111 but go to the
                    // update methods.
                    gd.UpdataRoleInfo(roleinfo);
                    return true;
                }
            case 4129: // LS2C_UpdateRoleSelfInfo
                {
                    PtCntUserSelfInfo selfinfo;
                    METHODS.PtCntUserSelfInfo_Read(os, out selfinfo);
                    gd.UpdateRoleSelfInfo(selfinfo);
                    return true;
                }
            case 4130: // LS2C_UpdateRoomInfo
                {
                    PtCntUserRoomInfo roominfo;
                    METHODS.PtCntUserRoomInfo_Read(os, out roominfo);
                    gd.UpdateRoomInfo(roominfo);
                    return true;
                }
            case 4131: // LS2C_UpdateRoomSetInfo
                {
                    // The room id is a short, read before the settings record.
                    short roomid = os.ReadShort();
                    PtCntUserRoomSetInfo roomset;
                    METHODS.PtCntUserRoomSetInfo_Read(os, out roomset);
                    gd.UpdateRoomSetInfo(roomid, roomset);
                    return true;
                }
            case 4132: // LS2C_UpdateTakeGoldBagTime
                gd.UpdateTakeGoldBagTime(os.ReadString());
                return true;
            case 4133: // LS2C_UpdateRoleGoldBag
                gd.UpdateRoleGoldBag(os.ReadInt());
                return true;
            case 4134: // LS2C_UpdateRoleGold
                gd.UpdataRoleGold(os.ReadInt());
                return true;
            case 4135: // LS2C_UpdateDogFightOrder
                {
                    PtIntKeyValueList fightordlist;
                    METHODS.PtIntKeyValueList_Read(os, out fightordlist);
                    // The pet fight order arrives as an int key/value list.
                    gd.UpdateDogFightOrder(fightordlist);
                    return true;
                }
            // Three replies share one goods record layout and differ only in the GameData method
            // that takes it: update, receive or consume.
            case 4136: // LS2C_UpdateUserGoods
            case 4137: // LS2C_ReceiveUserGoods
            case 4138: // LS2C_ConsumeUserGoods
                {
                    PtCntUserGoodsInfo usergoods;
                    METHODS.PtCntUserGoodsInfo_Read(os, out usergoods);
                    if (msgNO == 4136) gd.UpdateUserGoods(usergoods);
                    else if (msgNO == 4137) gd.ReceiveUserGoods(usergoods);
                    else gd.ConsumeUserGoods(usergoods);
                    return true;
                }
            case 4139: // LS2C_VisitFriendUserOK
                {
                    PtCntUserRoleInfo roleinfo;
                    METHODS.PtCntUserRoleInfo_Read(os, out roleinfo);
                    PtCntUserDogList doglist;
                    METHODS.PtCntUserDogList_Read(os, out doglist);
                    // The visited user's role and pets are stored before the scene change, so the
                    // data is in place when the friend-house scene is requested.
                    gd.VisitUserRoleInfo = roleinfo;
                    gd.GetVisitUserDogsList(doglist);
                    newGameMain.instance.ChangeGameScene(newGameMain.GameScene._FRIENDSHOUSE);
                    return true;
                }
            case 4140: // LS2C_GetGameScoreOK
                {
                    short gameid = os.ReadShort();
                    byte gamemode = os.ReadByte();
                    gd.SetGameInfo(gameid, gamemode, os.ReadInt());
                    return true;
                }
            case 4141: // LS2C_UpdateBroadList
                {
                    PtCntUserBroadList broadlist;
                    METHODS.PtCntUserBroadList_Read(os, out broadlist);
                    gd.UpdateScrollerList(broadlist);
                    return true;
                }
            case 4142: // LS2C_UseDogGoodsOK
                {
                    PtCntUserDogInfo doginfo;
                    METHODS.PtCntUserDogInfo_Read(os, out doginfo);
                    // Carries the pet's full record after goods were used on it.
                    gd.UseDogGoodsSuccess(doginfo);
                    return true;
                }
            case 4143: // LS2C_BindGameAccountOK
                gd.SetBindAcc(os.ReadString());
                return true;
            case 4164: // LS2C_DeleteDog
                // Only the pet id is sent.
                gd.DeleteDog(os.ReadInt());
                return true;
            case 4165: // LS2C_DogDrawPatternOK: isadd 1 加上, 0 去掉
                {
                    int userdogid = os.ReadInt();
                    int patternid = os.ReadInt();
                    string patternpos = os.ReadString();
                    // Any value of the trailing byte other than 1 removes the pattern.
                    gd.AddOrRemovePartternInfo(userdogid, patternid, patternpos, os.ReadByte() == 1);
                    return true;
                }
            #endregion

            #region 邮件, 任务, 公会
            case 4144: // LS2C_GetMyMailListOK
                {
                    // The page number and total page count are single bytes, read before the mail
                    // list.
                    byte pageno = os.ReadByte();
                    byte totalpage = os.ReadByte();
                    PtCntUserMailList maillist;
                    METHODS.PtCntUserMailList_Read(os, out maillist);
                    gd.MailListReceiveMailData(pageno, totalpage, maillist);
                    return true;
                }
            case 4145: // LS2C_DelMailOK
                // Mail ids are 64-bit. The delete and read replies both carry only that id.
                gd.MailListDelMail(os.ReadLong());
                return true;
            case 4146: // LS2C_ReadMailOK
                gd.MailListReadUpdate(os.ReadLong());
                return true;
            case 4147: // LS2C_UpdateTaskNum
            case 4148: // LS2C_GetTaskListOK
                {
                    PtCntUserTaskList tasklist;
                    METHODS.PtCntUserTaskList_Read(os, out tasklist);
                    // Both replies carry a full task list record; 4147 goes to ChangeTaskNum and
                    // 4148 to ReSetPlayerTaskList.
                    if (msgNO == 4147) gd.ChangeTaskNum(tasklist);
                    else gd.ReSetPlayerTaskList(tasklist);
                    return true;
                }
            case 4166: // LS2C_TaskFinished
                // The finished task id is added to GameData's list before CheckFinishTask runs, so
                // the check sees it.
                gd.FinishTaskList.Add(os.ReadInt());
                gd.CheckFinishTask();
                return true;
            case 4149: // LS2C_UpdateRoleGuildInfo
                {
                    PtGuildInfo guildinfo;
                    METHODS.PtGuildInfo_Read(os, out guildinfo);
                    gd.UpdateRoleClanInfo(guildinfo);
                    return true;
                }
            #endregion

            #region 房屋界面
            case 4150: // LS2C_SearchMyPlayerInfoOK
                {
                    PtSearchedUserList userlist;
                    METHODS.PtSearchedUserList_Read(os, out userlist);
                    // Every house-window reply reads all its fields before the null check, so the
                    // stream is fully consumed even when the window is closed.
                    if (UIHouse.instance != null)
                    {
                        UIHouse.instance.ReceiverMySearchInfo(userlist);
                    }
                    return true;
                }
            case 4151: // LS2C_UseChestOK
                {
                    // isdog is a byte flag read first. The pet record and the goods list are
                    // always read after it, whatever the flag says.
                    byte isdog = os.ReadByte();
                    PtCntUserDogInfo userdog;
                    METHODS.PtCntUserDogInfo_Read(os, out userdog);
                    PtCntUserGoodsList goodslist;
                    METHODS.PtCntUserGoodsList_Read(os, out goodslist);
                    if (UIHouse.instance != null)
                    {
                        UIHouse.instance.ServerCommitUseChest(isdog, userdog, goodslist);
                    }
                    return true;
                }
            case 4152: // LS2C_ThrowCookiesAward
                {
                    int toygoodsid = os.ReadInt();
                    int awardmaturity = os.ReadInt();
                    // The health gain is one byte between two ints; reading it as an int would
                    // shift awardexp.
                    byte addedhealth = os.ReadByte();
                    int awardexp = os.ReadInt();
                    if (UIHouse.instance != null)
                    {
                        UIHouse.instance.ThrowCookiesAward(toygoodsid, awardmaturity, addedhealth, awardexp);
                    }
                    return true;
                }
            case 4153: // LS2C_BackyardGameAward
                {
                    int gameid = os.ReadInt();
                    int awardmaturity = os.ReadInt();
                    byte addedhealth = os.ReadByte();
                    int awardexp = os.ReadInt();
                    // The backyard award has the cookie award's layout with the game id first and
                    // a coin int added at the end.
                    int awardcoin = os.ReadInt();
                    if (UIHouse.instance != null)
                    {
                        UIHouse.instance.BackyardGameAward(gameid, awardmaturity, addedhealth, awardexp, awardcoin);
                    }
                    return true;
                }
            case 4154: // LS2C_UnlockShopGoodsOK
                {
                    int goodsid = os.ReadInt();
                    if (UIHouse.instance != null)
                    {
                        UIHouse.instance.AfterRuqeustUnlockShopSuccess(goodsid);
                    }
                    return true;
                }
            case 4155: // LS2C_TakeTaskAwardOK
                if (UIHouse.instance != null)
                {
                    // No payload; the house window is only told that a task award was taken.
                    UIHouse.instance.AfterGetAwardForOneTask();
                }
                return true;
            case 4159: // LS2C_GetOnlineUserListOK
                {
                    PtOnlineUserList userlist;
                    METHODS.PtOnlineUserList_Read(os, out userlist);
                    // Two flag bytes follow the list and are passed on as cangetup and cangetdown.
                    byte cangetup = os.ReadByte();
                    byte cangetdown = os.ReadByte();
                    if (UIHouse.instance != null)
                    {
                        UIHouse.instance.GetOnlineNonfriendsList(userlist, cangetup, cangetdown);
                    }
                    return true;
                }
            #endregion

            #region 广告与支付
            case 4156: // LS2C_GetCntAdCountOK
                {
                    // The fields come in the order ad flag, total count, today's count, limit.
                    string adflag = os.ReadString();
                    int count = os.ReadInt();
                    int todaycount = os.ReadInt();
                    int limit = os.ReadInt();
                    // AdsManager is found with FindObjectOfType on each reply; when none exists
                    // the call is skipped, after the fields were already read.
                    AdsManager ads = UnityEngine.Object.FindObjectOfType(typeof(AdsManager)) as AdsManager;
                    if (ads != null)
                    {
                        ads.GetWatchADCountOK(adflag, count, todaycount, limit);
                    }
                    return true;
                }
            case 4157: // LS2C_CntAddAdCountOK
                {
                    string adflag = os.ReadString();
                    int countaward = os.ReadInt();
                    AdsManager ads = UnityEngine.Object.FindObjectOfType(typeof(AdsManager)) as AdsManager;
                    if (ads != null)
                    {
                        ads.CntAddAdCountOK(adflag, countaward);
                    }
                    return true;
                }
            case 4158: // LS2C_BuyCashOnAppleOK
                {
                    string productid = os.ReadString();
                    string receipt = os.ReadString();
                    // The product id and receipt go to the iOS pay object only when one exists.
                    if (CalneTia.IOSPay.Instance != null)
                    {
                        CalneTia.IOSPay.Instance.ValidateOrderOK(productid, receipt);
                    }
                    return true;
                }
            #endregion

            #region 经 MyRequestChecker 等待的回复
            case 4160: // LS2C_GetSpointContributeListOK
                {
                    PtSpointContributeList contributelist;
                    METHODS.PtSpointContributeList_Read(os, out contributelist);
                    // These four replies resolve the pending request through
                    // MyRequestChecker.OnAnswer(true, payload); the payload is a list, a string or
                    // null, depending on the message.
                    MyRequestChecker.OnAnswer(true, contributelist);
                    return true;
                }
            case 4161: // LS2C_LotteryUseGuildScoreOK
                MyRequestChecker.OnAnswer(true, null);
                return true;
            case 4162: // LS2C_QueryGoodsBuyTimeOK
                // The buy time is passed on as the raw string that was read.
                MyRequestChecker.OnAnswer(true, os.ReadString());
                return true;
            case 4163: // LS2C_TieAndUntieDogOK
                MyRequestChecker.OnAnswer(true, null);
                return true;
            #endregion

            default:
                // A number outside this block returns false after only the two-byte number has
                // been read.
                return false;
        }
    }
}
