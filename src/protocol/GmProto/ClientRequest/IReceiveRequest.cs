/*
 * Declares the callbacks through which the GmProto service hands each server response to the
 * client side. Because this is an interface, a class that implements it must declare every member.
 * Nearly every command has a pair of methods: an OK method that carries the result data, and a
 * Fail method whose first argument is a PtKeyValueInfo errinfo followed by some or all of the
 * request's own arguments. Every method ends with an int sessionID. It is the only value shared by
 * all callbacks, so it is the one key an implementer can always use to match a response to its
 * request. List results carry a pair of counters, named orderid/transover or sendord/sendover,
 * next to the list.
 */
namespace protocol.GmProto.ClientRequest
{
    /***********************************************************************
    service: GmProto
    **********************************************************************/
    // 客户端请求命令
    public interface IReceiveRequest
    {
        // 加密字符串响应 [出错时Fail]
        void On_GS2C_GmStrEncryptOK(string srcstr, string dststr, int sessionID);
        /// <summary>
        /// The Fail callback echoes srcstr but not dststr, so on failure the handler has only the
        /// source string and sessionID.
        /// </summary>
        void On_GS2C_GmStrEncryptFail(PtKeyValueInfo errinfo, string srcstr, int sessionID);

        // 修改密码响应 [出错时Fail]
        void On_GS2C_GmModPassOK(string oldpass, string newpass, int sessionID);
        /// <summary>
        /// Both OK and Fail repeat the old and new password strings, so a handler can show which
        /// pair was refused without keeping its own copy of the request.
        /// </summary>
        void On_GS2C_GmModPassFail(PtKeyValueInfo errinfo, string oldpass, string newpass, int sessionID);

        // 通过登陆账号获取用户ID响应 [出错时Fail]
        void On_GS2C_GmGetUseridByLoginNameOK(string loginname, int userid, int sessionID);
        /// <summary>
        /// OK returns a single int userid for the login name, while Fail returns only the name that
        /// was asked about.
        /// </summary>
        void On_GS2C_GmGetUseridByLoginNameFail(PtKeyValueInfo errinfo, string loginname, int sessionID);

        // 通过角色姓名匹配获取用户ID响应 [出错时Fail]
        void On_GS2C_GmGetUseridByRoleNameOK(string rolename, PtKeyValueList resultlist, int sessionID);
        /// <summary>
        /// Unlike the login-name lookup, the role-name match returns a PtKeyValueList, so one role
        /// name can yield several entries rather than a single userid.
        /// </summary>
        void On_GS2C_GmGetUseridByRoleNameFail(PtKeyValueInfo errinfo, string rolename, int sessionID);

        // 获取玩家基本信息响应 [出错时Fail]
        void On_GS2C_GmGetUserInfoOK(PtUserInfo userinfo, int sessionID);
        /// <summary>
        /// OK receives the whole PtUserInfo with no separate id argument, while Fail gets only
        /// targetuserid; a handler that needs the id on success must read it from the info object.
        /// </summary>
        void On_GS2C_GmGetUserInfoFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID);

        // 获取玩家狗狗信息响应 [出错时Fail]
        void On_GS2C_GmGetUserRoleInfoOK(PtGmUserRoleInfo userrole, int sessionID);
        /// <summary>
        /// Same shape as the user-info pair: the OK side passes a PtGmUserRoleInfo object and the
        /// Fail side only the targetuserid.
        /// </summary>
        void On_GS2C_GmGetUserRoleInfoFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID);

        // 请求玩家背包商品列表响应 [出错时Fail]
        void On_GS2C_GmGetUserGoodsListOK(int targetuserid, PtGmUserGoodsList goodslist, byte orderid, byte transover, int sessionID);
        /// <summary>
        /// This is the first of the list callbacks that carry a byte orderid and a byte transover
        /// beside the list. The Fail side repeats neither of them. A handler that joins several OK
        /// calls has only targetuserid and sessionID to key them by.
        /// </summary>
        void On_GS2C_GmGetUserGoodsListFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID);

        // 请求玩家拥有狗狗列表响应 [出错时Fail]
        void On_GS2C_GmGetUserDogListOK(int targetuserid, PtGmUserDogList doglist, byte orderid, byte transover, int sessionID);
        /// <summary>
        /// Same OK shape as the goods list, with PtGmUserDogList in place of the goods list and the
        /// same orderid/transover bytes.
        /// </summary>
        void On_GS2C_GmGetUserDogListFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID);

        // 请求玩家已拥有房间列表响应 [出错时Fail]
        void On_GS2C_GmGetUserRoomListOK(int targetuserid, PtGmUserRoomList roomlist, byte orderid, byte transover, int sessionID);
        /// <summary>
        /// The room list follows the same pattern; orderid and transover are bytes, so each holds a
        /// value from 0 to 255.
        /// </summary>
        void On_GS2C_GmGetUserRoomListFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID);

        // 请求玩家加成Buff列表响应 [出错时Fail]
        void On_GS2C_GmGetUserAddBuffListOK(int targetuserid, PtGmUserAddBuffList addbufflist, byte orderid, byte transover, int sessionID);
        /// <summary>
        /// The buff list pair has the same shape as the goods, dog and room list callbacks above.
        /// </summary>
        void On_GS2C_GmGetUserAddBuffListFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID);

        // 请求玩家操作记录响应 [出错时Fail]
        void On_GS2C_GmGetUserOperActListOK(int targetuserid, PtUserOperActList operactlist, byte orderid, byte transover, int sessionID);
        /// <summary>
        /// The operation records use PtUserOperActList, a type without the Gm prefix seen on the
        /// earlier player lists, but the orderid/transover arguments are the same.
        /// </summary>
        void On_GS2C_GmGetUserOperActListFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID);

        // 请求玩家任务状态列表响应 [出错时Fail]
        void On_GS2C_GmGetUserTaskListOK(int targetuserid, PtGmUserTaskList tasklist, byte orderid, byte transover, int sessionID);
        /// <summary>
        /// Task list pair, in the same targetuserid, list, orderid, transover, sessionID order as
        /// the other player list responses.
        /// </summary>
        void On_GS2C_GmGetUserTaskListFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID);

        // 请求玩家全服收集纪录列表响应 [出错时Fail]
        void On_GS2C_GmGetUserGatherListOK(int targetuserid, PtUserGatherList gatherlist, byte orderid, byte transover, int sessionID);
        /// <summary>
        /// Gather record list pair in the same list shape.
        /// </summary>
        void On_GS2C_GmGetUserGatherListFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID);

        // 请求玩家游戏分数列表响应 [出错时Fail]
        void On_GS2C_GmGetUserGameScoreListOK(int targetuserid, PtUserGameScoreList gamescorelist, byte orderid, byte transover, int sessionID);
        /// <summary>
        /// Game score list pair in the same list shape.
        /// </summary>
        void On_GS2C_GmGetUserGameScoreListFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID);

        // 请求玩家街战记录列表响应 [出错时Fail]
        void On_GS2C_GmGetUserStreetFightListOK(int targetuserid, PtUserStreetFightList streetfightlist, byte orderid, byte transover, int sessionID);
        /// <summary>
        /// Street fight record list pair, the last of the per-player list callbacks sharing the
        /// orderid/transover layout.
        /// </summary>
        void On_GS2C_GmGetUserStreetFightListFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID);

        // 踢玩家下线响应 [出错时Fail]
        void On_GS2C_GmKickOffPlayerOK(int targetuserid, int sessionID);
        /// <summary>
        /// Both sides carry only targetuserid and sessionID; the OK callback returns no further
        /// state about the player.
        /// </summary>
        void On_GS2C_GmKickOffPlayerFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID);

        // 清除玩家在线相关缓存响应 [出错时Fail]
        void On_GS2C_GmCleanPlayerCacheOK(int targetuserid, int sessionID);
        /// <summary>
        /// Same two-argument shape as the kick pair, here for the per-player cache clear.
        /// </summary>
        void On_GS2C_GmCleanPlayerCacheFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID);

        // 清除所有离线缓存响应 [出错时Fail]
        void On_GS2C_GmCleanAllOffCacheOK(int notifyToLsNum, int sessionID);
        /// <summary>
        /// This clean has no target user: OK reports an int notifyToLsNum, and Fail carries nothing
        /// but errinfo and sessionID.
        /// </summary>
        void On_GS2C_GmCleanAllOffCacheFail(PtKeyValueInfo errinfo, int sessionID);

        // 冻结玩家响应 [出错时Fail]
        void On_GS2C_GmBlockUserOK(int targetuserid, short blockholddays, int sessionID);
        /// <summary>
        /// blockholddays is a short here, while the gag pair below uses an int gagholdminutes; an
        /// implementation must match each type exactly.
        /// </summary>
        void On_GS2C_GmBlockUserFail(PtKeyValueInfo errinfo, int targetuserid, short blockholddays, int sessionID);

        // 冻结机器响应 [出错时Fail]
        void On_GS2C_GmBlockMacCodeOK(string macCode, int sessionID);
        /// <summary>
        /// The machine block pair is keyed by the macCode string rather than by a user id.
        /// </summary>
        void On_GS2C_GmBlockMacCodeFail(PtKeyValueInfo errinfo, string macCode, int sessionID);

        // 解冻机器响应 [出错时Fail]
        void On_GS2C_GmUnblockMacCodeOK(string macCode, int sessionID);
        /// <summary>
        /// Mirrors the block pair above, with the same macCode-only arguments.
        /// </summary>
        void On_GS2C_GmUnblockMacCodeFail(PtKeyValueInfo errinfo, string macCode, int sessionID);

        // 禁言玩家响应 [出错时Fail]
        void On_GS2C_GmGagUserOK(int targetuserid, int gagholdminutes, int sessionID);
        /// <summary>
        /// Both OK and Fail repeat targetuserid and gagholdminutes, so the handler can report the
        /// requested duration either way.
        /// </summary>
        void On_GS2C_GmGagUserFail(PtKeyValueInfo errinfo, int targetuserid, int gagholdminutes, int sessionID);

        // 绑定账号响应 [出错时Fail]
        void On_GS2C_GmBindAccountOK(int targetuserid, string account, string password, int sessionID);
        /// <summary>
        /// Both sides carry the account and password strings together with targetuserid.
        /// </summary>
        void On_GS2C_GmBindAccountFail(PtKeyValueInfo errinfo, int targetuserid, string account, string password, int sessionID);

        // 修改玩家账号归类类型响应 [出错时Fail]
        void On_GS2C_GmChangeDeviceTypeOK(int targetuserid, byte deviceType, int sessionID);
        /// <summary>
        /// deviceType is passed as a byte on both sides; its values are not defined in this
        /// interface.
        /// </summary>
        void On_GS2C_GmChangeDeviceTypeFail(PtKeyValueInfo errinfo, int targetuserid, byte deviceType, int sessionID);

        // 给用户增加现金响应 [出错时Fail]
		void On_GS2C_GmAddUserCashOK(int targetuserid, int cashadded, int currcash, int sessionID);
        /// <summary>
        /// OK reports both cashadded and currcash, while Fail carries only cashadded, so currcash
        /// reaches the handler only on success.
        /// </summary>
        void On_GS2C_GmAddUserCashFail(PtKeyValueInfo errinfo, int targetuserid, int cashadded, int sessionID);

        // 修改玩家vip信息响应 [出错时Fail]
        void On_GS2C_GmModifyUserVipOK(int targetuserid, byte asVip, int chargedCash, int sessionID);
        /// <summary>
        /// OK returns asVip and chargedCash; Fail returns asVip but not chargedCash.
        /// </summary>
        void On_GS2C_GmModifyUserVipFail(PtKeyValueInfo errinfo, int targetuserid, byte asVip, int sessionID);

        // 重给玩家每日充值奖励响应 [出错时Fail]
        void On_GS2C_GmActiveDayPresent4ChargeAwardOK(int targetuserid, int chargedCash, string firstTakeTime, int sessionID);
        /// <summary>
        /// firstTakeTime travels as a string in both callbacks rather than as a date type, so any
        /// parsing is left to the handler.
        /// </summary>
        void On_GS2C_GmActiveDayPresent4ChargeAwardFail(PtKeyValueInfo errinfo, int targetuserid, int chargedCash, string firstTakeTime, int sessionID);

        // 给用户增加游戏币响应 [出错时Fail]
        void On_GS2C_GmAddUserGoldOK(int targetuserid, int goldadded, int currgold, int sessionID);
        /// <summary>
        /// Same layout as the cash pair, with goldadded and currgold; currgold again appears only
        /// on OK.
        /// </summary>
        void On_GS2C_GmAddUserGoldFail(PtKeyValueInfo errinfo, int targetuserid, int goldadded, int sessionID);

        // 给用户赠送商品响应 [出错时Fail]
        void On_GS2C_GmPresentGoodsOK(int targetuserid, int goodsid, int num, PtGmUserGoodsList goodslist, int sessionID);
        /// <summary>
        /// On OK the handler receives a PtGmUserGoodsList as well as goodsid and num; Fail has only
        /// goodsid and num.
        /// </summary>
        void On_GS2C_GmPresentGoodsFail(PtKeyValueInfo errinfo, int targetuserid, int goodsid, int num, int sessionID);

        // 玩家商品回收响应 [出错时Fail]
        void On_GS2C_GmBackGoodsOK(int targetuserid, int goodsid, int num, PtGmUserGoodsList goodslist, int sessionID);
        /// <summary>
        /// Interface members are matched by exact name, so an implementer must declare this Fail
        /// method as On_GS2C_GmBcakGoodsFail. The OK method above mirrors the present pair and also
        /// returns the goods list.
        /// </summary>
        void On_GS2C_GmBcakGoodsFail(PtKeyValueInfo errinfo, int targetuserid, int goodsid, int num, int sessionID);

        // 修改用户狗狗婚恋状态的响应 [出错时Fail]
        void On_GS2C_GmModifyMarryStateOK(int targetuserid, int targetuserdogid, byte oldMarryState, byte newMarryState, int sessionID);
        /// <summary>
        /// Both callbacks carry oldMarryState and newMarryState as bytes together with
        /// targetuserdogid, so a handler can show the attempted change even on failure.
        /// </summary>
        void On_GS2C_GmModifyMarryStateFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, byte oldMarryState, byte newMarryState, int sessionID);

        // 修改用户在游戏数据库中指定对象中的指定字段解释响应 [出错时Fail]
        void On_GS2C_GmModifyUserDataOK(int targetuserid, string objectname, string objectid, string fieldname, string lastdata, string newdata, int sessionID);
        /// <summary>
        /// This generic field edit passes objectname, objectid, fieldname, lastdata and newdata as
        /// strings on both sides, so values of any type arrive as text.
        /// </summary>
        void On_GS2C_GmModifyUserDataFail(PtKeyValueInfo errinfo, int targetuserid, string objectname, string objectid, string fieldname, string lastdata, string newdata, int sessionID);

        // 抹掉用户的机器码信息响应 [出错时Fail]
        void On_GS2C_GmCleanMacCodeOK(int targetuserid, string oldMacCode, int sessionID);
        /// <summary>
        /// OK adds an oldMacCode string that Fail does not carry; Fail has only targetuserid.
        /// </summary>
        void On_GS2C_GmCleanMacCodeFail(PtKeyValueInfo errinfo, int targetuserid, int sessionID);

        // 获取玩家广播列表响应 [出错时Fail]
        void On_GS2C_GmGetUserBroadListFail(PtKeyValueInfo errinfo, string langType, int sessionID);
        /// <summary>
        /// From here on, the Fail method of each broadcast pair is declared before its OK method;
        /// declaration order within an interface has no effect on implementers.
        /// </summary>
        void On_GS2C_GmGetUserBroadListOK(string langType, PtUserBroadList userbroadlist, int sessionID);

        // 获取玩家广播评论列表响应 [出错时Fail]
        void On_GS2C_GmGetUserBroadCommentFail(PtKeyValueInfo errinfo, long broadid, int sessionID);
        /// <summary>
        /// Broadcast ids are long here and in all the broadcast callbacks below, while comment ids
        /// are int.
        /// </summary>
        void On_GS2C_GmGetUserBroadCommentOK(long broadid, PtUserBroadCommentList broadcommentlist, int sessionID);

        // 发送玩家广播响应 [出错时Fail]
        void On_GS2C_GmSendUserBroadFail(PtKeyValueInfo errinfo, string langType, string broadContext, byte setTop, int sessionID);
        /// <summary>
        /// OK returns a single PtUserBroadInfo object, while Fail echoes langType, broadContext and
        /// the byte setTop.
        /// </summary>
        void On_GS2C_GmSendUserBroadOK(PtUserBroadInfo userbroad, int sessionID);

        // 删除玩家广播响应 [出错时Fail]
        void On_GS2C_GmDelUserBroadFail(PtKeyValueInfo errinfo, long broadid, string delremark, int sessionID);
        /// <summary>
        /// Only OK carries deltime, as a string; delremark is echoed on both sides.
        /// </summary>
        void On_GS2C_GmDelUserBroadOK(long broadid, string delremark, string deltime, int sessionID);

        // 屏蔽玩家广播响应 [出错时Fail]
        void On_GS2C_GmShieldUserBroadFail(PtKeyValueInfo errinfo, long broadid, string shieldremark, int sessionID);
        /// <summary>
        /// Same shape as the delete pair: shieldremark appears on both sides, and the shieldtime
        /// string only on OK.
        /// </summary>
        void On_GS2C_GmShieldUserBroadOK(long broadid, string shieldremark, string shieldtime, int sessionID);

        // 解屏蔽玩家广播响应 [出错时Fail]
        void On_GS2C_GmUnShieldUserBroadFail(PtKeyValueInfo errinfo, long broadid, int sessionID);
        /// <summary>
        /// Unshield takes no remark, but OK still returns a shieldtime string.
        /// </summary>
        void On_GS2C_GmUnShieldUserBroadOK(long broadid, string shieldtime, int sessionID);

        // 删除玩家广播评论响应 [出错时Fail]
        void On_GS2C_GmDelUserBroadCommentFail(PtKeyValueInfo errinfo, long broadid, int commentid, string delremark, int sessionID);
        /// <summary>
        /// Every comment callback is passed both broadid (long) and commentid (int) together.
        /// </summary>
        void On_GS2C_GmDelUserBroadCommentOK(long broadid, int commentid, string delremark, string deltime, int sessionID);

        // 屏蔽玩家广播评论响应 [出错时Fail]
        void On_GS2C_GmShieldUserBroadCommentFail(PtKeyValueInfo errinfo, long broadid, int commentid, string shieldremark, int sessionID);
        /// <summary>
        /// Same remark/time layout as the broadcast shield pair, with commentid added.
        /// </summary>
        void On_GS2C_GmShieldUserBroadCommentOK(long broadid, int commentid, string shieldremark, string shieldtime, int sessionID);

        // 解屏蔽玩家广播评论响应 [出错时Fail]
        void On_GS2C_GmUnShieldUserBroadCommentFail(PtKeyValueInfo errinfo, long broadid, int commentid, int sessionID);
        /// <summary>
        /// Mirrors the broadcast unshield pair, with commentid added.
        /// </summary>
        void On_GS2C_GmUnShieldUserBroadCommentOK(long broadid, int commentid, string shieldtime, int sessionID);

        // 置顶玩家广播响应 [出错时Fail]
        void On_GS2C_GmSetTopUserBroadFail(PtKeyValueInfo errinfo, long broadid, int sessionID);
        /// <summary>
        /// OK returns a settoptime string; Fail returns only the broadid.
        /// </summary>
        void On_GS2C_GmSetTopUserBroadOK(long broadid, string settoptime, int sessionID);

        // 解除置顶玩家广播响应 [出错时Fail]
        void On_GS2C_GmUnsetTopUserBroadFail(PtKeyValueInfo errinfo, long broadid, int sessionID);
        /// <summary>
        /// Unset-top also returns a string on OK, under the same name settoptime as in the set-top
        /// pair.
        /// </summary>
        void On_GS2C_GmUnsetTopUserBroadOK(long broadid, string settoptime, int sessionID);

        // 查看执行Push消息响应 [出错时Fail]
        void On_GS2C_GmLoadPushNotifyFail(PtKeyValueInfo errinfo, string startPushTime, string endPushTime, string clientType, string langType, string notifyMsgInc, int sessionID);
        /// <summary>
        /// Fail echoes all five query strings, including clientType as a string, while the send
        /// pair below types clientType as a byte.
        /// </summary>
        void On_GS2C_GmLoadPushNotifyOK(string startPushTime, string endPushTime, string clientType, string langType, string notifyMsgInc, PtPushNotifyList pushedNotifyList, int sessionID);

        // 发送Push消息响应 [出错时Fail]
        void On_GS2C_GmSendPushNotifyFail(PtKeyValueInfo errinfo, byte clientType, string langType, string filterCond, string notifyMsg, string cmdOper, string expireTime, int sessionID);
        /// <summary>
        /// OK returns only the resulting PtPushNotifyInfo. Fail echoes every send argument, among
        /// them filterCond, cmdOper and expireTime, all as strings.
        /// </summary>
        void On_GS2C_GmSendPushNotifyOK(PtPushNotifyInfo pushedNotify, int sessionID);

        // 请求用户现金日志响应 [出错时Fail]
        void On_GS2C_GmLoadCashLogFail(PtKeyValueInfo errinfo, int targetuserid, byte operType, string startTime, string endTime, int fromCash, int toCash, string remark, int sessionID);
        /// <summary>
        /// Fail echoes every filter: operType, the time range, the cash range and remark. OK
        /// repeats them and adds byte sendord and sendover along with the PtCashLogList.
        /// </summary>
        void On_GS2C_GmLoadCashLogOK(int targetuserid, byte operType, string startTime, string endTime, int fromCash, int toCash, string remark, byte sendord, byte sendover, PtCashLogList cashLogList, int sessionID);

        // 请求用户游戏币日志响应 [出错时Fail]
        void On_GS2C_GmLoadGoldLogFail(PtKeyValueInfo errinfo, int targetuserid, byte operType, string startTime, string endTime, int fromGold, int toGold, string remark, int sessionID);
        /// <summary>
        /// The gold log OK passes its entries in a PtCashLogList, the same type the cash log uses,
        /// so both logs share one entry type.
        /// </summary>
        void On_GS2C_GmLoadGoldLogOK(int targetuserid, byte operType, string startTime, string endTime, int fromGold, int toGold, string remark, byte sendord, byte sendover, PtCashLogList goldLogList, int sessionID);

        // 请求抢金条游戏日志响应 [出错时Fail]
        void On_GS2C_GmFreshCowryQuyFail(PtKeyValueInfo errinfo, int targetuserid, int groupID, string startTime, string endTime, byte usecashmode, int sessionID);
        /// <summary>
        /// The filters are targetuserid, groupID, a string time range and a byte usecashmode; OK
        /// adds sendord, sendover and the PtFreshCowryLogList.
        /// </summary>
        void On_GS2C_GmFreshCowryQuyOK(int targetuserid, int groupID, string startTime, string endTime, byte usecashmode, byte sendord, byte sendover, PtFreshCowryLogList gameLogList, int sessionID);

        // 请求公会列表响应 [出错时Fail]
        void On_GS2C_GmLoadGuildListFail(PtKeyValueInfo errinfo, int sessionID);
        /// <summary>
        /// Here sendord is an int while sendover stays a byte, unlike the byte pair in the log
        /// callbacks; Fail carries no filter at all.
        /// </summary>
        void On_GS2C_GmLoadGuildListOK(int sendord, byte sendover, PtGuildList guildlist, int sessionID);

        // 请求公会成员列表响应 [出错时Fail]
        void On_GS2C_GmLoadGuildMemberListFail(PtKeyValueInfo errinfo, int guildID, int sessionID);
        /// <summary>
        /// Same int sendord and byte sendover as the guild list, with guildID on both sides.
        /// </summary>
        void On_GS2C_GmLoadGuildMemberListOK(int guildID, int sendord, byte sendover, PtGuildMemberList guildmemberlist, int sessionID);

        // 解散公会响应 [出错时Fail]
        void On_GS2C_GmDisbandGuildFail(PtKeyValueInfo errinfo, int guildID, int sessionID);
        /// <summary>
        /// OK adds guildName, which Fail does not carry.
        /// </summary>
        void On_GS2C_GmDisbandGuildOK(int guildID, string guildName, int sessionID);

		// 强制某人离开公会响应 [出错时Fail]
        void On_GS2C_GmKickOffGuildFail(PtKeyValueInfo errinfo, int guildID, int kickedUserID, int sessionID);
        /// <summary>
        /// Both sides carry guildID and kickedUserID.
        /// </summary>
        void On_GS2C_GmKickOffGuildOK(int guildID, int kickedUserID, int sessionID);

        // 强制某人转任会长响应 [出错时Fail]
        void On_GS2C_GmChangeGuildChairmanFail(PtKeyValueInfo errinfo, int guildID, int newChairmanUserID, int sessionID);
		/// <summary>
		/// Fail has only newChairmanUserID, while OK also reports oldChairmanUserID.
		/// </summary>
		void On_GS2C_GmChangeGuildChairmanOK(int guildID, int oldChairmanUserID, int newChairmanUserID, int sessionID);

		// 请求活动卡信息分页列表响应 [出错时Fail]
        void On_GS2C_GmGetActiveCardPageFail(PtKeyValueInfo errinfo, int pageno, int rowperpage, int sessionID);
        /// <summary>
        /// Both page callbacks echo pageno and rowperpage; OK adds pagetotal and the
        /// PtActiveCardList.
        /// </summary>
        void On_GS2C_GmGetActiveCardPageOK(int pageno, int rowperpage, int pagetotal, PtActiveCardList activecardlist, int sessionID);

        // 添加活动卡信息响应 [出错时Fail]
        void On_GS2C_GmAddActiveCardFail(PtKeyValueInfo errinfo, PtActiveCardInfo activecard, int sessionID);
        /// <summary>
        /// Add passes the whole PtActiveCardInfo on both sides, so Fail hands back the full card
        /// data that was rejected.
        /// </summary>
        void On_GS2C_GmAddActiveCardOK(PtActiveCardInfo activecard, int sessionID);

        // 修改活动卡信息响应 [出错时Fail]
        void On_GS2C_GmModActiveCardFail(PtKeyValueInfo errinfo, PtActiveCardInfo activecard, int sessionID);
        /// <summary>
        /// Same full-object shape as the add pair.
        /// </summary>
        void On_GS2C_GmModActiveCardOK(PtActiveCardInfo activecard, int sessionID);

        // 删除活动卡信息响应 [出错时Fail]
        void On_GS2C_GmDelActiveCardFail(PtKeyValueInfo errinfo, int activeID, int sessionID);
        /// <summary>
        /// Delete is keyed only by activeID.
        /// </summary>
        void On_GS2C_GmDelActiveCardOK(int activeID, int sessionID);

        // 请求活动卡激活码分页列表响应 [出错时Fail]
        void On_GS2C_GmGetActiveCardCodePageFail(PtKeyValueInfo errinfo, int activeID, int pageno, int rowperpage, int sessionID);
        /// <summary>
        /// Code pages carry activeID with pageno and rowperpage; the codes arrive as a
        /// PtKeyValueList rather than a dedicated list type.
        /// </summary>
        void On_GS2C_GmGetActiveCardCodePageOK(int activeID, int pageno, int rowperpage, int pagetotal, PtKeyValueList codelist, int sessionID);

        // 生成指定数量的激活码响应 [出错时Fail]
        void On_GS2C_GmGenActiveCardCodeFail(PtKeyValueInfo errinfo, int activeID, int genNum, int sessionID);
        /// <summary>
        /// OK reports both the requested genNum and realGenNum, so a handler can compare the two;
        /// Fail has only genNum.
        /// </summary>
        void On_GS2C_GmGenActiveCardCodeOK(int activeID, int genNum, int realGenNum, int sessionID);
        
        // 热更新通知部份应用配置列表响应 [出错时Fail]
        void On_GS2C_GmReloadAppItemFail(PtKeyValueInfo errinfo, string itemtype, int sessionID);
        /// <summary>
        /// Instead of an OK method, this pair has a Result callback that tags a PtKeyValueInfo
        /// result with itemtype, svrtype and svrname; Fail carries only itemtype.
        /// </summary>
        void On_GS2C_GmReloadAppItemResult(string itemtype, string svrtype, string svrname, PtKeyValueInfo result, int sessionID);

        // 请求玩家次日留存率统计响应[出错时Fail]
        void On_GS2C_GmRetentionRateStatOK(byte stattype, byte statsource, string fromdate, string todate, int statdaynum, PtStringList datalist, int sessionID);
        /// <summary>
        /// OK comes before Fail again here. stattype and statsource are bytes, the dates are
        /// strings, and OK returns a PtStringList rather than a key-value list.
        /// </summary>
        void On_GS2C_GmRetentionRateStatFail(PtKeyValueInfo errinfo, byte stattype, byte statsource, string fromdate, string todate, int statdaynum, int sessionID);

        // 请求玩家每日付费留存率统计响应[出错时Fail]
        void On_GS2C_GmPayRateStatOK(byte stattype, string startdate, string enddate, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// The payment rate pair names its dates startdate/enddate, where the retention pair used
        /// fromdate/todate.
        /// </summary>
        void On_GS2C_GmPayRateStatFail(PtKeyValueInfo errinfo, byte stattype, string startdate, string enddate, int sessionID);
		// 请求玩家游戏申诉记录响应 [出错时Fail]
        void On_GS2C_GmLoadExposeLogFail(PtKeyValueInfo errinfo, int targetuserid, string startTime, string endTime, string statestr, int sessionID);
        /// <summary>
        /// statestr is a string filter; OK adds byte sendord and sendover and a PtExposeLogList.
        /// </summary>
        void On_GS2C_GmLoadExposeLogOK(int targetuserid, string startTime, string endTime, string statestr, byte sendord, byte sendover, PtExposeLogList exposeLogList, int sessionID);

        // 处理审核玩家游戏申诉响应 [出错时Fail]
        void On_GS2C_GmDealExposeLogFail(PtKeyValueInfo errinfo, long id, string dealResult, int sessionID);
        /// <summary>
        /// Case ids are long. OK returns a byte state, an int dealUserID and the
        /// acceptTime/finishTime strings; Fail returns only id and dealResult.
        /// </summary>
        void On_GS2C_GmDealExposeLogOK(long id, byte state, int dealUserID, string acceptTime, string finishTime, string dealResult, int sessionID);

        // 请求统计_每日新注册玩家数响应 [出错时Fail]
        void On_GS2C_GmDataStat_RegNumOK(string startdate, string enddate, byte stattype, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// The statistics pairs from here on return a PtKeyValueList. This one, like several below,
        /// takes a string date range plus a byte stattype, all echoed on Fail.
        /// </summary>
        void On_GS2C_GmDataStat_RegNumFail(PtKeyValueInfo errinfo, string startdate, string enddate, byte stattype, int sessionID);

        // 请求统计_注册玩家总数趋势响应 [出错时Fail]
        void On_GS2C_GmDataStat_TotalRegNumOK(string startdate, string enddate, byte stattype, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Same arguments as the daily registration pair.
        /// </summary>
        void On_GS2C_GmDataStat_TotalRegNumFail(PtKeyValueInfo errinfo, string startdate, string enddate, byte stattype, int sessionID);

        // 请求统计_活跃玩家数趋势响应 [出错时Fail]
        void On_GS2C_GmDataStat_ActiveNumOK(string startdate, string enddate, byte stattype, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Same arguments as the registration pairs.
        /// </summary>
        void On_GS2C_GmDataStat_ActiveNumFail(PtKeyValueInfo errinfo, string startdate, string enddate, byte stattype, int sessionID);

        // 请求统计_活跃玩家总数趋势响应 [出错时Fail]
        void On_GS2C_GmDataStat_TotalActiveNumOK(string startdate, string enddate, byte stattype, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Same date range and stattype arguments again.
        /// </summary>
        void On_GS2C_GmDataStat_TotalActiveNumFail(PtKeyValueInfo errinfo, string startdate, string enddate, byte stattype, int sessionID);

        // 请求统计_拥有狗狗玩家数分布响应 [出错时Fail]
        void On_GS2C_GmDataStat_OwnDogUserNumOK(PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// This pair has no filter at all: OK has only the list, and Fail only errinfo and
        /// sessionID.
        /// </summary>
        void On_GS2C_GmDataStat_OwnDogUserNumFail(PtKeyValueInfo errinfo, int sessionID);

        // 请求统计_拥有指定类型狗狗的玩家数响应 [出错时Fail]
        void On_GS2C_GmDataStat_OwnDogUserNumByDogTypeOK(string dogidlist, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// dogidlist is a single string on both sides; this interface does not define how it is
        /// split.
        /// </summary>
        void On_GS2C_GmDataStat_OwnDogUserNumByDogTypeFail(PtKeyValueInfo errinfo, string dogidlist, int sessionID);

        // 请求统计_拥有某种狗狗玩家数分布响应 [出错时Fail]
        void On_GS2C_GmDataStat_OwnDogTypeUserNumOK(PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// A no-filter pair, like the dog-owner distribution.
        /// </summary>
        void On_GS2C_GmDataStat_OwnDogTypeUserNumFail(PtKeyValueInfo errinfo, int sessionID);

        // 请求统计_拥有对应好友数玩家数分布响应 [出错时Fail]
        void On_GS2C_GmDataStat_OwnFriendUserNumOK(PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Another no-filter pair.
        /// </summary>
        void On_GS2C_GmDataStat_OwnFriendUserNumFail(PtKeyValueInfo errinfo, int sessionID);

        // 请求统计_每日各时点在线玩家数响应 [出错时Fail]
        void On_GS2C_GmDataStat_OnlinePerHourOK(string seldate, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Takes a single seldate string instead of a range.
        /// </summary>
        void On_GS2C_GmDataStat_OnlinePerHourFail(PtKeyValueInfo errinfo, string seldate, int sessionID);

        // 请求统计_每日总人次在线时长响应 [出错时Fail]
        void On_GS2C_GmDataStat_OnlineTimesPerDayOK(string startdate, string enddate, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Date range without stattype.
        /// </summary>
        void On_GS2C_GmDataStat_OnlineTimesPerDayFail(PtKeyValueInfo errinfo, string startdate, string enddate, int sessionID);

        // 请求统计_每日总人次游戏数响应 [出错时Fail]
        void On_GS2C_GmDataStat_TOnlineTimesNumPerDayOK(string startdate, string enddate, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Same date-range-only arguments.
        /// </summary>
        void On_GS2C_GmDataStat_TOnlineTimesNumPerDayFail(PtKeyValueInfo errinfo, string startdate, string enddate, int sessionID);

        // 请求统计_每日登陆次数玩家数分布响应 [出错时Fail]
        void On_GS2C_GmDataStat_LoginTimesNumPerDayOK(string startdate, string enddate, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Same date-range-only arguments.
        /// </summary>
        void On_GS2C_GmDataStat_LoginTimesNumPerDayFail(PtKeyValueInfo errinfo, string startdate, string enddate, int sessionID);

        // 请求统计_每日登陆IP地址分布响应 [出错时Fail]
        void On_GS2C_GmDataStat_IpLoginNumOK(string startdate, string enddate, byte stattype, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Date range with a byte stattype.
        /// </summary>
        void On_GS2C_GmDataStat_IpLoginNumFail(PtKeyValueInfo errinfo, string startdate, string enddate, byte stattype, int sessionID);

        // 请求统计_每日玩家登陆时点分布响应 [出错时Fail]
        void On_GS2C_GmDataStat_LoginTimePointUserNumOK(string startdate, string enddate, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Date range only.
        /// </summary>
        void On_GS2C_GmDataStat_LoginTimePointUserNumFail(PtKeyValueInfo errinfo, string startdate, string enddate, int sessionID);

        // 请求统计_活跃玩家标签数分布响应 [出错时Fail]
        void On_GS2C_GmDataStat_ActiveUserNumOK(string startdate, string enddate, byte stattype, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Date range with a byte stattype.
        /// </summary>
        void On_GS2C_GmDataStat_ActiveUserNumFail(PtKeyValueInfo errinfo, string startdate, string enddate, byte stattype, int sessionID);

        // 请求统计_离线时长1周以上玩家人数响应 [出错时Fail]
        void On_GS2C_GmDataStat_OfflineWeekNumOK(string seldate, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// A single seldate string.
        /// </summary>
        void On_GS2C_GmDataStat_OfflineWeekNumFail(PtKeyValueInfo errinfo, string seldate, int sessionID);

        // 请求统计_指定物种指定时间段购入量排行响应 [出错时Fail]
        void On_GS2C_GmDataStat_GoodsBuyRankOK(string startdate, string enddate, byte contexttype, int ranklimit, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Adds a byte contexttype and an int ranklimit to the date range, and both are echoed on
        /// Fail.
        /// </summary>
        void On_GS2C_GmDataStat_GoodsBuyRankFail(PtKeyValueInfo errinfo, string startdate, string enddate, byte contexttype, int ranklimit, int sessionID);

        // 请求统计_指定商品购入量指定时间段趋势响应 [出错时Fail]
        void On_GS2C_GmDataStat_GoodsBuyTrendOK(string startdate, string enddate, int goodsid, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// The trend is keyed by a single int goodsid.
        /// </summary>
        void On_GS2C_GmDataStat_GoodsBuyTrendFail(PtKeyValueInfo errinfo, string startdate, string enddate, int goodsid, int sessionID);

        // 请求统计_道具使用量指定时间段排行响应 [出错时Fail]
        void On_GS2C_GmDataStat_GoodsUseRankOK(string startdate, string enddate, int ranklimit, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// A rank with ranklimit but no contexttype.
        /// </summary>
        void On_GS2C_GmDataStat_GoodsUseRankFail(PtKeyValueInfo errinfo, string startdate, string enddate, int ranklimit, int sessionID);

        // 请求统计_指定道具使用量指定时间段趋势响应 [出错时Fail]
        void On_GS2C_GmDataStat_GoodsUseTrendOK(string startdate, string enddate, int goodsid, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Same arguments as the buy trend pair.
        /// </summary>
        void On_GS2C_GmDataStat_GoodsUseTrendFail(PtKeyValueInfo errinfo, string startdate, string enddate, int goodsid, int sessionID);

        // 请求统计_拥有外观装备玩家数分布(按装备部位)响应 [出错时Fail]
        void On_GS2C_GmDataStat_OwnAppealUserNumByEquipPartOK(PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// No filter.
        /// </summary>
        void On_GS2C_GmDataStat_OwnAppealUserNumByEquipPartFail(PtKeyValueInfo errinfo, int sessionID);

        // 请求统计_拥有家具玩家数分布（按家具类型）响应 [出错时Fail]
        void On_GS2C_GmDataStat_OwnFurnitureUserNumByClassOK(PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// No filter.
        /// </summary>
        void On_GS2C_GmDataStat_OwnFurnitureUserNumByClassFail(PtKeyValueInfo errinfo, int sessionID);

        // 请求统计_玩家等级分布响应 [出错时Fail]
        void On_GS2C_GmDataStat_UserLevelDistributeOK(byte fromlevel, byte tolevel, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// The level range is passed as the bytes fromlevel and tolevel, so only levels 0 to 255
        /// can be expressed.
        /// </summary>
        void On_GS2C_GmDataStat_UserLevelDistributeFail(PtKeyValueInfo errinfo, byte fromlevel, byte tolevel, int sessionID);

        // 请求统计_每日内部产出消耗货币数量比较响应 [出错时Fail]
        void On_GS2C_GmDataStat_GoldDayChangeOK(string startdate, string enddate, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Date range only.
        /// </summary>
        void On_GS2C_GmDataStat_GoldDayChangeFail(PtKeyValueInfo errinfo, string startdate, string enddate, int sessionID);

        // 请求统计_每日用户充值分布响应 [出错时Fail]
        void On_GS2C_GmDataStat_CashChargeDayChangeOK(byte stattype, string startdate, string enddate, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Here the byte stattype comes before the dates, unlike the other statistics pairs where
        /// it comes after them.
        /// </summary>
        void On_GS2C_GmDataStat_CashChargeDayChangeFail(PtKeyValueInfo errinfo, byte stattype, string startdate, string enddate, int sessionID);

        // 请求统计_每日用户充值排行响应 [出错时Fail]
        void On_GS2C_GmDataStat_CashChargeUserRankOK(string startdate, string enddate, PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// Date range only.
        /// </summary>
        void On_GS2C_GmDataStat_CashChargeUserRankFail(PtKeyValueInfo errinfo, string startdate, string enddate, int sessionID);

        // 请求统计_节点任务完成率响应 [出错时Fail]
        void On_GS2C_GmDataStat_TaskFinishInfoOK(PtKeyValueList datalist, int sessionID);
        /// <summary>
        /// No filter.
        /// </summary>
        void On_GS2C_GmDataStat_TaskFinishInfoFail(PtKeyValueInfo errinfo, int sessionID);

        // 请求玩家游戏日志响应 [出错时Fail]
        void On_GS2C_GmGetUserLogListOK(int targetuserid, EnumGameLogType logtype, PtCntUserGameLogList userloglist, byte orderid, byte transover, int sessionID);
        /// <summary>
        /// The game log list is filtered by an EnumGameLogType logtype, echoed on both sides. OK
        /// uses the orderid/transover bytes of the player list callbacks.
        /// </summary>
        void On_GS2C_GmGetUserLogListFail(PtKeyValueInfo errinfo, int targetuserid, EnumGameLogType logtype, int sessionID);


        // 给指定的目标用户列表发送系统邮件
        void On_GS2C_GmSendGroupMailOK(PtIntList targetuseridlist, string title, string context, PtIntKeyValueList attachMap, int succNum, long fromMailID, long toMailID, int sessionID);
        /// <summary>
        /// OK reports succNum with a long fromMailID and toMailID. Fail echoes the target
        /// PtIntList, title, context and the PtIntKeyValueList attachMap.
        /// </summary>
        void On_GS2C_GmSendGroupMailFail(PtKeyValueInfo errinfo, PtIntList targetuseridlist, string title, string context, PtIntKeyValueList attachMap, int sessionID);

        // 计算指定宝宝狗狗的兑换码
        void On_GS2C_GmCalcBabyDogExchangeCodeOK(long babydogid, string birthtime, string exchangecode, int sessionID);
        /// <summary>
        /// babydogid is a long and birthtime a string on both sides; only OK carries the
        /// exchangecode.
        /// </summary>
        void On_GS2C_GmCalcBabyDogExchangeCodeFail(PtKeyValueInfo errinfo, long babydogid, string birthtime, int sessionID);
    }
}
