/*
 * Turns client actions into outgoing request messages and sends each one immediately. Most methods
 * start a stream with Msg, append their arguments with typed writes, and pass it to Send, so the
 * order of the writes is the byte layout the message carries. Methods that share a layout go
 * through one helper and differ only in the number passed in: SendGoods, SendDogCard and
 * WriteDogGoods. The other methods hand their arguments to a protocol SendCallback builder and
 * send the bytes it returns. The only state used is the session field passed to SendMsg, and no
 * method waits for or returns a reply.
 */
using System;
using protocol;

/// <summary>
/// NetBase's request wrappers. Where a service's handler receives the reply, the request is built
/// by that service's SendCallback; the others are NetBase's own messages (numbers 4000-4099, the
/// replies 4100-4199 in NetBase.Replies.cs), written in the same pattern: Int16 number, then the fields.
/// All go out on the game-server session m_asSid.
/// </summary>
public partial class NetBase
{
    /// <summary>
    /// Every hand-built message starts here, so the number is always the first thing written.
    /// Callers then append their fields in the order they declare them. A message with no fields,
    /// such as 4008, is just this number.
    /// </summary>
    private static VirtualWorld.InStream Msg(short msgNO)
    {
        VirtualWorld.InStream Is = new VirtualWorld.InStream();
        Is.WriteShort(msgNO);
        return Is;
    }

    /// <summary>
    /// Call this only after every field has been written, because the bytes are taken from the
    /// stream at this point. It always sends on m_asSid, whatever message the stream holds.
    /// </summary>
    private void Send(VirtualWorld.InStream Is)
    {
        SendMsg(m_asSid, Is.GetByteStream());
    }

    #region 登录与账户
    private static byte[] C2LS_UserLogin(string account, string password, string maccode, byte isguest)
    {
        // Unlike the public methods, this returns the bytes instead of sending them, so the caller
        // picks the session. The layout is the number 4000, then account, password and maccode as
        // strings, then isguest as a single byte.
        VirtualWorld.InStream Is = Msg(4000);
        Is.WriteString(account);
        Is.WriteString(password);
        Is.WriteString(maccode);
        Is.WriteByte(isguest);
        return Is.GetByteStream();
    }

    private static byte[] C2LS_UserRegister(string account, string password, string invitecode, string maccode)
    {
        // The order differs from login: invitecode comes before maccode here, while in login
        // maccode follows password directly.
        VirtualWorld.InStream Is = Msg(4001);
        Is.WriteString(account);
        Is.WriteString(password);
        Is.WriteString(invitecode);
        Is.WriteString(maccode);
        return Is.GetByteStream();
    }

    public void I_BindGameAccount(string account, string password)
    {
        // Only account and password are written, in that order, and there is no device field as in
        // login or register.
        VirtualWorld.InStream Is = Msg(4002);
        Is.WriteString(account);
        Is.WriteString(password);
        Send(Is);
    }

    public void IChangeUserPw(string oldpw, string newpw)
    {
        // The old password is written before the new one, so passing the arguments the other way
        // round swaps their meaning in the message.
        VirtualWorld.InStream Is = Msg(4003);
        Is.WriteString(oldpw);
        Is.WriteString(newpw);
        Send(Is);
    }

    // 改狗的名字和性别
    public void ChangeDogNameAndGender(int userdogid, string nickname, byte gender)
    {
        // The dog is named by its user-dog id alone, and the name and gender follow it as a string
        // and a byte.
        VirtualWorld.InStream Is = Msg(4054);
        Is.WriteInt(userdogid);
        Is.WriteString(nickname);
        Is.WriteByte(gender);
        Send(Is);
    }

    // 改角色的名字和性别
    public void ChangeRoleNameAndGender(string rolename, byte gender)
    {
        // There is no id here, so the request always acts on the session's own role.
        VirtualWorld.InStream Is = Msg(4055);
        Is.WriteString(rolename);
        Is.WriteByte(gender);
        Send(Is);
    }
    #endregion

    #region 好友与拜访
    public void GetOnlinePlayerList(int startuserid, int flag)
    {
        // GetOnlineNonfriendsList writes the same two ints in the same order. Only the number
        // differs, 4004 here and 4005 there.
        VirtualWorld.InStream Is = Msg(4004);
        Is.WriteInt(startuserid);
        Is.WriteInt(flag);
        Send(Is);
    }

    public void GetOnlineNonfriendsList(int startuserid, int flag)
    {
        VirtualWorld.InStream Is = Msg(4005);
        Is.WriteInt(startuserid);
        Is.WriteInt(flag);
        Send(Is);
    }

    public void VisitFriendUser(int followuserdogid, int visiteduserid, byte isreturnvisit, short forcommentid)
    {
        // The fields have mixed widths: two ints, then isreturnvisit as a byte, then forcommentid
        // as a short. Each write must match the parameter type, or every later field shifts.
        VirtualWorld.InStream Is = Msg(4006);
        Is.WriteInt(followuserdogid);
        Is.WriteInt(visiteduserid);
        Is.WriteByte(isreturnvisit);
        Is.WriteShort(forcommentid);
        Send(Is);
    }

    public void SearchMyPlayerInfo(string searchtext)
    {
        VirtualWorld.InStream Is = Msg(4007);
        Is.WriteString(searchtext);
        Send(Is);
    }

    public void MessageInvite()
    {
        Send(Msg(4008));
    }

    public void SetInviteCode(string invitecode)
    {
        VirtualWorld.InStream Is = Msg(4009);
        Is.WriteString(invitecode);
        Send(Is);
    }

    public void GetRecvBounsData()
    {
        Send(Msg(4010));
    }

    /// <summary>
    /// The callfor string goes first, and the list after it is encoded by METHODS.PtIntList_Write.
    /// Its count and element format are defined there.
    /// </summary>
    public void RequestSomeUserData(string callfor, PtIntList userids)
    {
        VirtualWorld.InStream Is = Msg(4011);
        Is.WriteString(callfor);
        METHODS.PtIntList_Write(Is, userids);
        Send(Is);
    }

    // 页号在线上是一个字节
    public void GetMyGameLogList(EnumGameLogType logtype, int pageno)
    {
        // The reply goes to the game-log service, so the bytes come from its SendCallback and not
        // from Msg. In the default unchecked context the cast keeps only the low byte. For
        // example, page 256 becomes 0 and page 300 becomes 44.
        SendMsg(m_asSid, protocol.GameLogProto.ClientCallback.SendCallback.C2BS_GetMyGameLogList(logtype, (byte)pageno));
    }

    public void GetMyMailList(byte pageno)
    {
        // The page number is already a byte, so nothing is narrowed, unlike the game-log list.
        VirtualWorld.InStream Is = Msg(4012);
        Is.WriteByte(pageno);
        Send(Is);
    }
    #endregion

    #region 婚姻与宝宝 (MarryProto)
    public void DogMakeProposal(int myuserdogid, int targetuserid, int targetuserdogid)
    {
        // Every marriage and baby request passes its arguments straight to the MarryProto builder
        // in the order given. The field layout lives in that builder, not here.
        SendMsg(m_asSid, protocol.MarryProto.ClientCallback.SendCallback.C2LS_DogMakeProposal(myuserdogid, targetuserid, targetuserdogid));
    }

    public void AuditMakeProposal(int myuserdogid, int applyuserid, int applyuserdogid, byte auditresult)
    {
        SendMsg(m_asSid, protocol.MarryProto.ClientCallback.SendCallback.C2LS_AuditMakeProposal(myuserdogid, applyuserid, applyuserdogid, auditresult));
    }

    public void DogBreakMarriage(int myuserdogid, int mateuserid, int mateuserdogid)
    {
        SendMsg(m_asSid, protocol.MarryProto.ClientCallback.SendCallback.C2LS_DogBreakMarriage(myuserdogid, mateuserid, mateuserdogid));
    }

    public void GetOthersDogInfo(int targetuserid, int targetuserdogid, string forwhat)
    {
        SendMsg(m_asSid, protocol.MarryProto.ClientCallback.SendCallback.C2LS_GetOthersDogInfo(targetuserid, targetuserdogid, forwhat));
    }

    public void DogCopulation(int myuserdogid, int targetuserid, int targetuserdogid, int philtregoodsid, byte canusecash)
    {
        // philtregoodsid and the canusecash byte are forwarded unchanged, and no check on them is
        // made on this side.
        SendMsg(m_asSid, protocol.MarryProto.ClientCallback.SendCallback.C2LS_DogCopulation(myuserdogid, targetuserid, targetuserdogid, philtregoodsid, canusecash));
    }

    public void DogMedicineAbortion(int myuserdogid, int targetuserid, int targetuserdogid, int medicinegoodsid)
    {
        SendMsg(m_asSid, protocol.MarryProto.ClientCallback.SendCallback.C2LS_DogMedicineAbortion(myuserdogid, targetuserid, targetuserdogid, medicinegoodsid));
    }

    public void GetBabyDog()
    {
        SendMsg(m_asSid, protocol.MarryProto.ClientCallback.SendCallback.C2MS_GetBabyDog());
    }

    public void TakeInBabyDog(long babydogid)
    {
        // Baby-dog ids are longs, while the other dog ids in this class are ints.
        SendMsg(m_asSid, protocol.MarryProto.ClientCallback.SendCallback.C2MS_TakeInBabyDog(babydogid));
    }

    public void ExchangeBabyDog(string exchangecode, byte canusehgdtcard)
    {
        // The exchange code is forwarded as a string, together with the canusehgdtcard byte.
        SendMsg(m_asSid, protocol.MarryProto.ClientCallback.SendCallback.C2MS_ExchangeBabyDog(exchangecode, canusehgdtcard));
    }

    public void TakeInDogSoul(long babydogid)
    {
        SendMsg(m_asSid, protocol.MarryProto.ClientCallback.SendCallback.C2MS_TakeInDogSoul(babydogid));
    }

    public void ExchangeDogSoul(string exchangecode)
    {
        SendMsg(m_asSid, protocol.MarryProto.ClientCallback.SendCallback.C2MS_ExchangeDogSoul(exchangecode));
    }
    #endregion

    #region 物品使用
    public void UseDogCareGoods(int targetuserid, int targetuserdogid, int goodsid, string uniqueid, int acttimelen, int addmaturity, int addgold, int addexp)
    {
        VirtualWorld.InStream Is = Msg(4013);
        // UseDogRestoreGoods writes the same body through WriteDogGoods. The two messages differ
        // only in the number, 4013 here and 4014 there.
        WriteDogGoods(Is, targetuserid, targetuserdogid, goodsid, uniqueid, acttimelen, addmaturity, addgold, addexp);
        Send(Is);
    }

    public void UseDogRestoreGoods(int targetuserid, int targetuserdogid, int goodsid, string uniqueid, int acttimelen, int addmaturity, int addgold, int addexp)
    {
        VirtualWorld.InStream Is = Msg(4014);
        WriteDogGoods(Is, targetuserid, targetuserdogid, goodsid, uniqueid, acttimelen, addmaturity, addgold, addexp);
        Send(Is);
    }

    private static void WriteDogGoods(VirtualWorld.InStream Is, int targetuserid, int targetuserdogid, int goodsid, string uniqueid, int acttimelen, int addmaturity, int addgold, int addexp)
    {
        // The eight fields are written in a fixed order, with uniqueid as the only string, in
        // fourth place. Both 4013 and 4014 depend on this order, so changing it changes both
        // messages.
        Is.WriteInt(targetuserid);
        Is.WriteInt(targetuserdogid);
        Is.WriteInt(goodsid);
        Is.WriteString(uniqueid);
        Is.WriteInt(acttimelen);
        Is.WriteInt(addmaturity);
        Is.WriteInt(addgold);
        Is.WriteInt(addexp);
    }

    public void UseDogBuffGoods(int userdogid, int goodsid, string uniqueid)
    {
        VirtualWorld.InStream Is = Msg(4015);
        Is.WriteInt(userdogid);
        Is.WriteInt(goodsid);
        Is.WriteString(uniqueid);
        Send(Is);
    }

    public void UseDogUpgradeGoods(int targetuserid, int targetuserdogid, int goodsid, string uniqueid)
    {
        // TreatDogIllness (4021) writes the same four fields in the same order under another
        // number.
        VirtualWorld.InStream Is = Msg(4016);
        Is.WriteInt(targetuserid);
        Is.WriteInt(targetuserdogid);
        Is.WriteInt(goodsid);
        Is.WriteString(uniqueid);
        Send(Is);
    }

    public void UseRoleUpgradeGoods(int goodsid, string uniqueid)
    {
        // Several requests share the SendGoods layout: 4017 to 4020, 4024, 4026, 4050 and 4052.
        SendGoods(4017, goodsid, uniqueid);
    }

    public void UseRoleBuffGoods(int goodsid, string uniqueid)
    {
        SendGoods(4018, goodsid, uniqueid);
    }

    public void ActiveMember(int goodsid, string uniqueid)
    {
        SendGoods(4019, goodsid, uniqueid);
    }

    public void OpenDogShowNum(int goodsid, string uniqueid)
    {
        SendGoods(4020, goodsid, uniqueid);
    }

    public void UseTempDiscountCard(int goodsid, string uniqueid)
    {
        SendGoods(4024, goodsid, uniqueid);
    }

    public void UseRobProtectCard(int goodsid, string uniqueid)
    {
        SendGoods(4026, goodsid, uniqueid);
    }

    // 只带物品号和唯一号的请求
    private void SendGoods(short msgNO, int goodsid, string uniqueid)
    {
        // The body is the goods id as an int followed by the unique id as a string. The callers
        // differ only in msgNO.
        VirtualWorld.InStream Is = Msg(msgNO);
        Is.WriteInt(goodsid);
        Is.WriteString(uniqueid);
        Send(Is);
    }

    public void TreatDogIllness(int userid, int userdogid, int goodsid, string uniqueid)
    {
        VirtualWorld.InStream Is = Msg(4021);
        Is.WriteInt(userid);
        Is.WriteInt(userdogid);
        Is.WriteInt(goodsid);
        Is.WriteString(uniqueid);
        Send(Is);
    }

    public void MyDogTraitsRandom(int userdogid, int cardid, string uniqueid)
    {
        // The requests 4022, 4023, 4025 and 4027 share the SendDogCard layout.
        SendDogCard(4022, userdogid, cardid, uniqueid);
    }

    public void MyDogFullBloodRandom(int userdogid, int cardid, string uniqueid)
    {
        SendDogCard(4023, userdogid, cardid, uniqueid);
    }

    public void DogQualityUpgrade(int userdogid, int goodsid, string uniqueid)
    {
        // The goods id goes into the slot that SendDogCard names cardid. The helper writes
        // whatever int it is given there.
        SendDogCard(4025, userdogid, goodsid, uniqueid);
    }

    public void ChangeMyDogMotion(int userdogid, int cardid, string uniqueid)
    {
        SendDogCard(4027, userdogid, cardid, uniqueid);
    }

    // 对一只狗使用一张卡的请求
    private void SendDogCard(short msgNO, int userdogid, int cardid, string uniqueid)
    {
        VirtualWorld.InStream Is = Msg(msgNO);
        // The layout is dog id, then card id, then unique id.
        Is.WriteInt(userdogid);
        Is.WriteInt(cardid);
        Is.WriteString(uniqueid);
        Send(Is);
    }

    public void AccelerateGoldBag()
    {
        Send(Msg(4028));
    }

    public void TieAndUntieDog(PtIntList tieuserdogids, PtIntList untieuserdogids)
    {
        VirtualWorld.InStream Is = Msg(4029);
        // The tie list is written before the untie list. Each list is encoded on its own by
        // PtIntList_Write, so passing the arguments the other way round swaps which dogs are tied.
        METHODS.PtIntList_Write(Is, tieuserdogids);
        METHODS.PtIntList_Write(Is, untieuserdogids);
        Send(Is);
    }

    public void BuyDogBones(int userdogid)
    {
        VirtualWorld.InStream Is = Msg(4049);
        Is.WriteInt(userdogid);
        Send(Is);
    }

    public void OpenChest(int goodsid, string uniqueid)
    {
        SendGoods(4050, goodsid, uniqueid);
    }

    public void DogDrawPattern(int userdogid, int goodsid, string uniqueid, int num, int patternid, string patternpos)
    {
        // The two strings sit in separate places: uniqueid is third and patternpos is last. num
        // and patternid are written between them.
        VirtualWorld.InStream Is = Msg(4030);
        Is.WriteInt(userdogid);
        Is.WriteInt(goodsid);
        Is.WriteString(uniqueid);
        Is.WriteInt(num);
        Is.WriteInt(patternid);
        Is.WriteString(patternpos);
        Send(Is);
    }
    #endregion

    #region 商店
    public void ShopBuyGoods(int mallid, int goodsid, int num, EnumMoneyType moneytype)
    {
        VirtualWorld.InStream Is = Msg(4031);
        Is.WriteInt(mallid);
        Is.WriteInt(goodsid);
        Is.WriteInt(num);
        // The money type comes last, and its encoding is left to METHODS.EnumMoneyType_Write.
        METHODS.EnumMoneyType_Write(Is, moneytype);
        Send(Is);
    }

    public void UnLockGoods(int goodsid)
    {
        VirtualWorld.InStream Is = Msg(4051);
        Is.WriteInt(goodsid);
        Send(Is);
    }

    // 修理过期的物品
    public void RepaireGoods(int goodsid, string uniqueid)
    {
        SendGoods(4052, goodsid, uniqueid);
    }

    // 卖掉 num 个物品
    public void RecoveryGoods(int goodsid, string uniqueid, int num)
    {
        // Here the count is written after the unique id. In ShopBuyGoods the count is written
        // before the money type.
        VirtualWorld.InStream Is = Msg(4053);
        Is.WriteInt(goodsid);
        Is.WriteString(uniqueid);
        Is.WriteInt(num);
        Send(Is);
    }

    public void CashBuyMyGold(int goldnum)
    {
        VirtualWorld.InStream Is = Msg(4032);
        Is.WriteInt(goldnum);
        Send(Is);
    }

    public void QueryGoodsBuyTime(int goodsid)
    {
        VirtualWorld.InStream Is = Msg(4033);
        Is.WriteInt(goodsid);
        Send(Is);
    }
    #endregion

    #region 游戏与任务
    public void GetGameScore(int userid, short gameid, int gamemode)
    {
        // The game id is a short between two ints, so it takes a different width from the fields
        // around it.
        VirtualWorld.InStream Is = Msg(4034);
        Is.WriteInt(userid);
        Is.WriteShort(gameid);
        Is.WriteInt(gamemode);
        Send(Is);
    }

    public void GetTaskList(byte requesttype)
    {
        // The request type is sent as a single byte.
        VirtualWorld.InStream Is = Msg(4035);
        Is.WriteByte(requesttype);
        Send(Is);
    }

    public void TakeTaskAward(int taskid)
    {
        VirtualWorld.InStream Is = Msg(4036);
        Is.WriteInt(taskid);
        Send(Is);
    }

    public void DirectFinishTask(int taskid)
    {
        VirtualWorld.InStream Is = Msg(4037);
        Is.WriteInt(taskid);
        Send(Is);
    }
    #endregion

    #region 公会
    public void IGetGuildMemberList(int guildid, int pageno, int pagesize)
    {
        // Paging here uses two ints, the page number and the page size, unlike the byte page
        // numbers used for mail and game logs.
        VirtualWorld.InStream Is = Msg(4038);
        Is.WriteInt(guildid);
        Is.WriteInt(pageno);
        Is.WriteInt(pagesize);
        Send(Is);
    }

    public void GetSpointContributeList(int guildid)
    {
        VirtualWorld.InStream Is = Msg(4039);
        Is.WriteInt(guildid);
        Send(Is);
    }

    public void LotteryUseGuildScore(int groupid)
    {
        VirtualWorld.InStream Is = Msg(4040);
        Is.WriteInt(groupid);
        Send(Is);
    }
    #endregion

    #region 照片与分享
    public void UploadPhoto(string verficode, byte[] photodata)
    {
        // The photo bytes and the verification code go to the PhotoProto builder, which produces
        // the whole message.
        SendMsg(m_asSid, protocol.PhotoProto.ClientCallback.SendCallback.C2US_UploadPhoto(verficode, photodata));
    }

    public void SharePhoto()
    {
        // Sharing sends only the number, so it names no photo.
        Send(Msg(4041));
    }
    #endregion

    #region 支付, 广告, 推送
    public void BuyCashOnApple(string orderid, string receipt)
    {
        // The order id and the receipt are sent as given, with no check or encoding on this side.
        VirtualWorld.InStream Is = Msg(4042);
        Is.WriteString(orderid);
        Is.WriteString(receipt);
        Send(Is);
    }

    public void CntGiveAdScore(int points, string adtype)
    {
        VirtualWorld.InStream Is = Msg(4043);
        // The points are written as an int before the ad type string.
        Is.WriteInt(points);
        Is.WriteString(adtype);
        Send(Is);
    }

    public void CntAddAdCount(string adflag)
    {
        VirtualWorld.InStream Is = Msg(4044);
        Is.WriteString(adflag);
        Send(Is);
    }

    public void GetCntAdCount(string adflag)
    {
        VirtualWorld.InStream Is = Msg(4045);
        Is.WriteString(adflag);
        Send(Is);
    }

    public void GiveAppScore()
    {
        Send(Msg(4046));
    }

    public void SetIosNotifyPush(string token, string language)
    {
        // The token comes first and the language second.
        VirtualWorld.InStream Is = Msg(4047);
        Is.WriteString(token);
        Is.WriteString(language);
        Send(Is);
    }

    public void CloseIosNotifyPush()
    {
        // Turning notifications off sends only the number, so no token is passed to identify the
        // device.
        Send(Msg(4048));
    }
    #endregion
}
