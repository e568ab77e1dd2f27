/*
 * Declares the callbacks for this service's replies, mostly as OK and Fail pairs, plus single
 * notifications. Each Fail callback takes the server's PtKeyValueInfo errinfo first. It then
 * echoes back the request's key inputs, such as the target user id or page number, so a handler
 * can tell which request failed. List replies carry ordering fields of differing types: friend and
 * black lists use byte orderid and sendover, attention and fans lists use int pageno and
 * totalpage, and the visit list uses an int sendorder with a byte sendover.
 */
using protocol;

namespace protocol.FriendProto.ClientRequest
{
	/// <summary>
	/// Implemented by NetFriend, one callback per reply of this service (好友、关注、黑名单与串门);
	/// each ends with the session id of the frame it came in.
	/// </summary>
	public interface IReceiveRequest
	{
		/// <summary>
		/// orderid and sendover are bytes, so their values stay within 0 to 255. The black list
		/// reply below uses the same pair.
		/// </summary>
		void On_BS2C_GetMyFriendListOK(byte orderid, byte sendover, PtCntUserFriendList friendlist, int sessionID);
		void On_BS2C_GetMyFriendListFail(PtKeyValueInfo errinfo, int sessionID);
		void On_BS2C_ApplyFriendFail(PtKeyValueInfo errinfo, int frienduserid, int sessionID);
		void On_BS2C_ApplyFriendOK(int frienduserid, int sessionID);
		void On_BS2C_AuditFriendApplyFail(PtKeyValueInfo errinfo, int applyuserid, byte auditresult, int sessionID);
		void On_BS2C_AuditFriendApplyOK(int applyuserid, byte auditresult, int sessionID);
		/// <summary>
		/// The notify, login/logout and relationship-change callbacks from here have no Fail
		/// partner in this interface.
		/// </summary>
		void On_BS2C_NotifyAddFriend(PtCntUserFriendInfo friendinfo, int sessionID);
		void On_BS2C_AddFriendFail(PtKeyValueInfo errinfo, int frienduserid, int sessionID);
		void On_BS2C_AddFriendOK(PtCntUserFriendInfo friendinfo, int sessionID);
		void On_BS2C_DelFriendFail(PtKeyValueInfo errinfo, int frienduserid, int sessionID);
		void On_BS2C_DelFriendOK(int frienduserid, int sessionID);
		void On_BS2C_NotifyPassiveDelFriend(int frienduserid, int sessionID);
		void On_BS2C_HaveFriendLogin(int frienduserid, int sessionID);
		void On_BS2C_HaveFriendLogout(int frienduserid, int sessionID);
		/// <summary>
		/// relationship is a plain int, and these signatures do not fix what its values mean.
		/// </summary>
		void On_BS2C_FriendRelationShipChanged(int frienduserid, int relationship, int sessionID);
		void On_BS2C_FriendRelationShipToMeChanged(int fromuserid, int relationship, int sessionID);
		/// <summary>
		/// pageno and totalpage are ints, unlike the byte order fields of the friend list. The Fail
		/// callback echoes pageno, so the failed page is known.
		/// </summary>
		void On_BS2C_GetMyAttentToListOK(int pageno, int totalpage, PtCntUserAttentToList attenttolist, int sessionID);
		void On_BS2C_GetMyAttentToListFail(PtKeyValueInfo errinfo, int pageno, int sessionID);
		/// <summary>
		/// The Fail callback echoes an explain string with the target user, while the OK callback
		/// returns the full PtCntUserAttentToInfo instead.
		/// </summary>
		void On_BS2C_AddAttentToFail(PtKeyValueInfo errinfo, int attenttouserid, string explain, int sessionID);
		void On_BS2C_AddAttentToOK(PtCntUserAttentToInfo attenttoinfo, int sessionID);
		void On_BS2C_HasOneAttentToMe(PtCntUserFansInfo fansinfo, int sessionID);
		void On_BS2C_DelAttentToFail(PtKeyValueInfo errinfo, int attenttouserid, int sessionID);
		void On_BS2C_DelAttentToOK(int attenttouserid, int sessionID);
		void On_BS2C_GetMyFansListOK(int pageno, int totalpage, PtCntUserFansList fanslist, int sessionID);
		void On_BS2C_GetMyFansListFail(PtKeyValueInfo errinfo, int pageno, int sessionID);
		void On_LS2C_OneInviteYouToVisit(int fromUserID, string fromRoleName, int sessionID);
		void On_LS2C_GetVisitListInHouseFail(PtKeyValueInfo errinfo, int houseOwnerUserID, int sessionID);
		/// <summary>
		/// sendorder is an int while sendover is a byte, so the two are not interchangeable.
		/// </summary>
		void On_LS2C_GetVisitListInHouseOK(int houseOwnerUserID, PtVisitUserList visitUserList, int sendorder, byte sendover, int sessionID);
		/// <summary>
		/// The Fail callback echoes the bonus goods id and its unique id string. The OK callback
		/// returns only the resulting PtDogPropChangeList.
		/// </summary>
		void On_LS2C_RoomBonusGoodsFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, int roombonusgoodsid, string roombonusgoodsuniqueid, int sessionID);
		void On_LS2C_RoomBonusGoodsOK(int targetuserid, int targetuserdogid, PtDogPropChangeList dogpropchanglist, int sessionID);
		void On_LS2C_RoomOwnerBonusGoods(int roomowneruserid, int roombonusgoodsid, PtDogPropChangeList dogpropchanglist, int sessionID);
		void On_LS2C_OneRefuseYourVisitInvite(int toUserID, string toRoleName, int sessionID);
		void On_LS2C_ChatInRoomFail(PtKeyValueInfo errinfo, int roomowneruserid, string chatmsg, int sessionID);
		void On_LS2C_ChatInRoomOK(int roomowneruserid, string chatmsg, int sessionID);
		void On_LS2C_HaveOneChatInRoom(int roomowneruserid, int senduserid, string sendrolename, string chatmsg, int sessionID);
		void On_BS2C_GetMyBlackListOK(byte orderid, byte sendover, PtCntUserFriendList blacklist, int sessionID);
		void On_BS2C_GetMyBlackListFail(PtKeyValueInfo errinfo, int sessionID);
		/// <summary>
		/// requestfor is echoed in both callbacks. Only OK carries inblack, as a byte flag.
		/// </summary>
		void On_BS2C_CheckInOtherBlackFail(PtKeyValueInfo errinfo, int targetuserid, string requestfor, int sessionID);
		void On_BS2C_CheckInOtherBlackOK(int targetuserid, string requestfor, byte inblack, int sessionID);
		void On_BS2C_AddBlackFail(PtKeyValueInfo errinfo, int blackuserid, int sessionID);
		void On_BS2C_AddBlackOK(PtCntUserFriendInfo blackinfo, int sessionID);
		void On_BS2C_DelBlackFail(PtKeyValueInfo errinfo, int blackuserid, int sessionID);
		void On_BS2C_DelBlackOK(int blackuserid, int sessionID);
	}
}
