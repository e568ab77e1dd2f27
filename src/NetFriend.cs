/*
 * Client-side handler for friend, follow, blacklist and house-visit traffic. Request methods build
 * a packet with SendCallback and push it through SendMsg on the session held by
 * NetControl.instance.netbase, and the On_ methods take the server's replies. Replies keep the
 * FriendList dictionary (keyed by friend user id) and the BlackList list in GameData.instance in
 * step. They then refresh UIHouse, RoleDetailInfo or MyExceptionManager only when those singletons
 * exist, so replies that arrive outside the house scene still update the cached data. Most
 * failures turn errinfo.Value into an on-screen message through
 * ServerLanguageInfoConfig.ParseInfo.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol.FriendProto.ClientRequest;
using protocol.FriendProto.ClientCallback;
using protocol;

public class NetFriend : IReceiveRequest
{

	private static NetFriend sInstance; 
	public NetFriend()
	{

	}

	/// <summary>
	/// Creates the shared object the first time it is read and returns that same object on every
	/// later read.
	/// </summary>
	public static NetFriend instance 
	{
		get
		{
			if(sInstance==null)
			{
				sInstance = new NetFriend();
			}
			return sInstance;
		}
	}

	/// <summary>
	/// Replies can come in several batches. Each entry is stored under its FriendUserID with the
	/// indexer, so a user already in FriendList is overwritten instead of raising a duplicate-key
	/// error, and entries missing from the reply stay in place. A sendover of 1 marks the last
	/// batch, and only then is the house's connecting-wait overlay closed.
	/// </summary>
	public void On_BS2C_GetMyFriendListOK(byte orderid,byte sendover,PtCntUserFriendList friendlist,int sessionID)
	{
		Debuger.Log("On_BS2C_GetMyFriendListOK: "+friendlist.Count);
		foreach(PtCntUserFriendInfo info in friendlist)
		{
			GameData.instance.FriendList[info.FriendUserID]=info;
		}
		if(sendover==1&&UIHouse.instance!=null)
		{
			UIHouse.instance.OPCloseConectingWaiting(false,false);
		}
	}
	
	public void On_BS2C_GetMyFriendListFail(PtKeyValueInfo errinfo,int sessionID)
	{
		Debuger.Log("On_BS2C_GetMyFriendListFail");
		if(MyExceptionManager.instance!=null){
			MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
		}

	}

	/// <summary>
	/// Unlike most failures here, the message goes to the house exception window, so nothing is
	/// shown when UIHouse is not loaded.
	/// </summary>
	public void On_BS2C_ApplyFriendFail(PtKeyValueInfo errinfo,int frienduserid,int sessionID)
	{
		Debuger.Log("On_BS2C_ApplyFriendFail");
		if(UIHouse.instance!=null){

			UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value),true);
		}
	}

	public void On_BS2C_ApplyFriendOK(int frienduserid,int sessionID)
	{
		Debuger.Log("On_BS2C_ApplyFriendOK");
		if(UIHouse.instance!=null){
			UIHouse.instance.ExceptionWindowShow(CatsGameDefines.ADD_FRIEND_APPLY_SUCCEED,true);
		}
	}

	public void On_BS2C_AuditFriendApplyFail(PtKeyValueInfo errinfo,int applyuserid,byte auditresult,int sessionID)
	{
		Debuger.Log("On_BS2C_AuditFriendApplyFail");

		if(UIHouse.instance!=null){
			MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
		}
	}

	public void On_BS2C_AuditFriendApplyOK(int applyuserid,byte auditresult,int sessionID)
	{
		Debuger.Log("On_BS2C_AuditFriendApplyOK");

		if(MyExceptionManager.instance!=null){
			MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.AudifyFriendApplySucess);
		}

	}

	/// <summary>
	/// The server announces a new friendship. The name is shown, GameData records the friend, and
	/// then any BlackList entries with the same user id are removed, so the local caches do not
	/// list the user as both friend and blacklisted. The UI updates for both lists run only when
	/// UIHouse exists, and RoleDetailInfo is refreshed only inside that check.
	/// </summary>
	public void On_BS2C_NotifyAddFriend(PtCntUserFriendInfo friendinfo,int sessionID)
	{
		Debuger.Log("On_BS2C_NotifyAddFriend： "+friendinfo.FriendUserID);
		if(MyExceptionManager.instance!=null){
			MyExceptionManager.instance.ShowOneMessageToScreen(friendinfo.RoleName+CatsGameDefines.AddFriendSucessNote);
		}
		GameData.instance.NotifyAddFriend(friendinfo);

		if(UIHouse.instance!=null){
			UIHouse.instance.AddFriendSucess(friendinfo);
		}
		GameData.instance.BlackList.RemoveAll((info) =>{return info.FriendUserID == friendinfo.FriendUserID;});
		if(UIHouse.instance!=null){
			UIHouse.instance.RemoveFromBlackListSuccess(friendinfo.FriendUserID);
			if(RoleDetailInfo.instance!=null){
				RoleDetailInfo.instance.RefreshView();
			}
		}
	}

	public void On_BS2C_AddFriendFail(PtKeyValueInfo errinfo,int frienduserid,int sessionID)
	{
		Debuger.Log("On_BS2C_AddFriendFail");
		if(MyExceptionManager.instance!=null){
			MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
		}
	}

	public void On_BS2C_AddFriendOK(PtCntUserFriendInfo friendinfo,int sessionID)
	{
		Debuger.Log("On_BS2C_AddFriendOK");


	}

	public void On_BS2C_DelFriendFail(PtKeyValueInfo errinfo,int frienduserid,int sessionID)
	{
		Debuger.Log("On_BS2C_DelFriendFail");
	}

	public void On_BS2C_DelFriendOK(int frienduserid,int sessionID)
	{
		Debuger.Log("On_BS2C_DelFriendOK");
		GameData.instance.NotifyDelFriend(frienduserid);
		if(UIHouse.instance!=null){
			UIHouse.instance.DeleFriendSucess(frienduserid);
		}
	}

	/// <summary>
	/// Deleting a friend yourself and being deleted by the other side end in the same local state:
	/// GameData drops the id and the house view removes it.
	/// </summary>
	public void On_BS2C_NotifyPassiveDelFriend(int frienduserid,int sessionID)
	{
		Debuger.Log("On_BS2C_NotifyPassiveDelFriend");
		

		GameData.instance.NotifyDelFriend(frienduserid);
		if(UIHouse.instance!=null){
			UIHouse.instance.DeleFriendSucess(frienduserid);
		}
	}
	
	/// <summary>
	/// The UI is told first. Then the cached entry, if there is one, gets C_IsOnline set to 1, and
	/// removing and re-adding it under the same key stores the changed entry back. Ids not in
	/// FriendList are skipped.
	/// </summary>
	public void On_BS2C_HaveFriendLogin(int frienduserid,int sessionID)
	{
		Debuger.Log("On_BS2C_HaveFriendLogin: "+frienduserid);
		if(UIHouse.instance!=null){
			UIHouse.instance.FrendsLogInOut(frienduserid,true);
		}

		Debuger.Log("...FriendList.Count..."+GameData.instance.FriendList.Count);
		if(GameData.instance.FriendList.ContainsKey(frienduserid))
		{
			PtCntUserFriendInfo info = GameData.instance.FriendList[frienduserid];
			info.C_IsOnline=1;
			GameData.instance.FriendList.Remove(frienduserid);
			GameData.instance.FriendList.Add(frienduserid,info);
		}
	}

	/// <summary>
	/// Mirror of the login handler, setting C_IsOnline to 0 instead.
	/// </summary>
	public void On_BS2C_HaveFriendLogout(int frienduserid,int sessionID)
	{
		Debuger.Log("On_BS2C_HaveFriendLogout");
		
		if(UIHouse.instance!=null){
			UIHouse.instance.FrendsLogInOut(frienduserid,false);
		}
		Debuger.Log("...FriendList.Count..."+GameData.instance.FriendList.Count);
		if(GameData.instance.FriendList.ContainsKey(frienduserid))
		{
			PtCntUserFriendInfo info = GameData.instance.FriendList[frienduserid];
			info.C_IsOnline=0;
			GameData.instance.FriendList.Remove(frienduserid);
			GameData.instance.FriendList.Add(frienduserid,info);
		}

	}
	
	/// <summary>
	/// Only friends already in FriendList are updated. The new relationship is also written to
	/// UIHouse.mFriendDogRelationship, a single value that this call overwrites whatever friend it
	/// belonged to before.
	/// </summary>
	public void On_BS2C_FriendRelationShipChanged(int frienduserid,int relationship,int sessionID)
	{
		if(GameData.instance.FriendList.ContainsKey(frienduserid))
		{
			PtCntUserFriendInfo info = GameData.instance.FriendList[frienduserid];
			info.RelationShip=relationship;
			GameData.instance.FriendList[frienduserid] = info;

			if(UIHouse.instance!= null){
				UIHouse.instance.mFriendDogRelationship=relationship;
			}
		}
	}
	
	/// <summary>
	/// Same pattern for the other side's view of the relationship, stored in RelationShipToMe; no
	/// UI is touched.
	/// </summary>
	public void On_BS2C_FriendRelationShipToMeChanged(int fromuserid,int relationship,int sessionID)
	{
		if(GameData.instance.FriendList.ContainsKey(fromuserid))
		{
			PtCntUserFriendInfo info = GameData.instance.FriendList[fromuserid];
			info.RelationShipToMe=relationship;
			GameData.instance.FriendList[fromuserid] = info;
		}
	}

	public void On_BS2C_GetMyAttentToListOK(int pageno,int totalpage,PtCntUserAttentToList attenttolist,int sessionID)
	{
	}
	
	public void On_BS2C_GetMyAttentToListFail(PtKeyValueInfo errinfo,int pageno,int sessionID)
	{
	}
	
	public void On_BS2C_AddAttentToFail(PtKeyValueInfo errinfo,int attenttouserid,string explain,int sessionID)
	{
	}
	
	public void On_BS2C_AddAttentToOK(PtCntUserAttentToInfo attenttoinfo,int sessionID)
	{
	}
	
	public void On_BS2C_HasOneAttentToMe(PtCntUserFansInfo fansinfo,int sessionID)
	{
	}
	
	public void On_BS2C_DelAttentToFail(PtKeyValueInfo errinfo,int attenttouserid,int sessionID)
	{
	}
	
	public void On_BS2C_DelAttentToOK(int attenttouserid,int sessionID)
	{
	}

	public void On_BS2C_GetMyFansListOK(int pageno,int totalpage,PtCntUserFansList fanslist,int sessionID)
	{
	}
	
	public void On_BS2C_GetMyFansListFail(PtKeyValueInfo errinfo,int pageno,int sessionID)
	{
	}

	public void On_LS2C_OneInviteYouToVisit(int fromUserID,string fromRoleName,int sessionID)
	{
		if(UIHouse.instance!=null)
		{
			UIHouse.instance.ReceiveNoticeInfoToArrey(fromUserID,fromRoleName,UIHouse.OTHERSTATE.INVITED);
		}
		Debuger.Log("On_LS2C_OneInviteYouToVisit");
	}

	public void On_LS2C_GetVisitListInHouseFail(PtKeyValueInfo errinfo,int houseOwnerUserID,int sessionID)
	{
		Debuger.Log("On_LS2C_GetVisitListInHousef");
	}
	
	/// <summary>
	/// Only visitUserList is used; sendorder and sendover are not read, so each batch goes to
	/// CreatRoomieUserList as soon as it arrives.
	/// </summary>
	public void On_LS2C_GetVisitListInHouseOK(int houseOwnerUserID,PtVisitUserList visitUserList,int sendorder,byte sendover,int sessionID)
	{
		
		Debuger.Log("On_LS2C_GetVisitListInHouseOK");
		
		if(UIHouse.instance!=null)
		{
			UIHouse.instance.CreatRoomieUserList(visitUserList);
		}

	}

	/// <summary>
	/// Only an error whose Key is the string "6" reaches the screen; every other failure is only
	/// logged.
	/// </summary>
	public void On_LS2C_RoomBonusGoodsFail(PtKeyValueInfo errinfo,int targetuserid,int targetuserdogid,int roombonusgoodsid,string roombonusgoodsuniqueid,int sessionID)
	{
		Debuger.Log("On_LS2C_RoomBonusGoodsFail");
		if(errinfo.Key == "6"){
		if(MyExceptionManager.instance!=null)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
		}
		}
	}
	
	public void On_LS2C_RoomBonusGoodsOK(int targetuserid,int targetuserdogid,PtDogPropChangeList dogpropchanglist,int sessionID)
	{

		Debuger.Log("On_LS2C_RoomBonusGoodsOK");

		if(MyExceptionManager.instance!=null)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.Friend_Bouns_Goods_ShowOK_Note);
		}
	}
	
	public void On_LS2C_RoomOwnerBonusGoods(int roomowneruserid,int roombonusgoodsid,PtDogPropChangeList dogpropchanglist,int sessionID)
	{
	
		Debuger.Log("On_LS2C_RoomOwnerBonusGoods");

		if(MyExceptionManager.instance!=null)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.Friend_Bouns_Goods_Show_Note);
		}

	}
	
	public void On_LS2C_OneRefuseYourVisitInvite(int toUserID,string toRoleName,int sessionID)
	{
		Debuger.Log("On_LS2C_OneRefuseYourVisitInvite");
		if(MyExceptionManager.instance!=null)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.BusyRefuseNote);
		}
	}
	
	public void On_LS2C_ChatInRoomFail(PtKeyValueInfo errinfo,int roomowneruserid,string chatmsg,int sessionID)
	{
	
	}
	
	public void On_LS2C_ChatInRoomOK(int roomowneruserid,string chatmsg,int sessionID)
	{

	}
	
	public void On_LS2C_HaveOneChatInRoom(int roomowneruserid,int senduserid,string sendrolename,string chatmsg,int sessionID)
	{

	}

	/// <summary>
	/// An orderid of 0 marks the first batch and clears the cached list, so a fresh fetch replaces
	/// the old contents while later batches append. Because BlackList is a list, a user sent twice
	/// would appear twice. sendover is not read.
	/// </summary>
	public void On_BS2C_GetMyBlackListOK(byte orderid, byte sendover, PtCntUserFriendList blacklist, int sessionID){
		Debuger.Log("On_BS2C_GetMyBlackListOK");
		if(orderid==0){
			GameData.instance.BlackList.Clear();
		}
		foreach(PtCntUserFriendInfo info in blacklist){
			GameData.instance.BlackList.Add(info);
		}
	}
	
	public void On_BS2C_GetMyBlackListFail(PtKeyValueInfo errinfo, int sessionID){
		Debuger.Log("On_BS2C_GetMyBlackListFail");
		if(MyExceptionManager.instance != null){
			MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
		}
	}

	public void On_BS2C_CheckInOtherBlackFail(PtKeyValueInfo errinfo, int targetuserid, string requestfor, int sessionID) {
		Debuger.Log("On_BS2C_CheckInOtherBlackFail");
	}
	public void On_BS2C_CheckInOtherBlackOK(int targetuserid, string requestfor, byte inblack, int sessionID) {
		Debuger.Log("On_BS2C_CheckInOtherBlackOK");
	}

	public void On_BS2C_AddBlackFail(PtKeyValueInfo errinfo, int blackuserid, int sessionID){
		Debuger.Log("On_BS2C_AddBlackFail");
		if(MyExceptionManager.instance != null){
			MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
		}
	}
	
	/// <summary>
	/// Blocking a user moves them out of FriendList (Remove on an absent key does nothing) and
	/// appends blackinfo to BlackList. The house then drops them from its friend view with the same
	/// call used for deletions.
	/// </summary>
	public void On_BS2C_AddBlackOK(PtCntUserFriendInfo blackinfo, int sessionID){
		Debuger.Log("On_BS2C_AddBlackOK");
		GameData.instance.FriendList.Remove(blackinfo.FriendUserID);
		GameData.instance.BlackList.Add(blackinfo);
		if(UIHouse.instance!=null)
		{
			UIHouse.instance.DeleFriendSucess(blackinfo.FriendUserID);
			if(RoleDetailInfo.instance!=null){
				RoleDetailInfo.instance.RefreshView();
			}
		}
	}
	
	public void On_BS2C_DelBlackFail(PtKeyValueInfo errinfo, int blackuserid, int sessionID){
		Debuger.Log("On_BS2C_DelBlackFail");
		if(MyExceptionManager.instance != null){
			MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
		}
	}
	
	/// <summary>
	/// RemoveAll clears every entry with this id, so any duplicates appended by batched fetches go
	/// as well. The view refresh runs only when UIHouse exists.
	/// </summary>
	public void On_BS2C_DelBlackOK(int blackuserid, int sessionID){
		Debuger.Log("On_BS2C_DelBlackOK");
		GameData.instance.BlackList.RemoveAll((info) =>{return info.FriendUserID == blackuserid;});
		if(UIHouse.instance!=null)
		{
			UIHouse.instance.RemoveFromBlackListSuccess(blackuserid);
			if(RoleDetailInfo.instance!=null){
				RoleDetailInfo.instance.RefreshView();
			}
		}
	}

	/// <summary>
	/// Each request method below only serializes its arguments with SendCallback and sends them.
	/// Results come back later through the matching On_ handler, not as a return value.
	/// </summary>
	public void GetMyFriendList()
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_GetMyFriendList();
		SendMsg(msg);
	}

	public void ApplyFriend(int frienduserid)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_ApplyFriend(frienduserid);
		SendMsg(msg);
	}

	public void AuditFriendApply(int applyuserid,byte auditresult)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_AuditFriendApply(applyuserid,auditresult);
		SendMsg(msg);
	}

	public void DelFriend(int frienduserid)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_DelFriend(frienduserid);
		SendMsg(msg);
	}

	public void GetMyAttentToList(int pageno)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_GetMyAttentToList(pageno);
		SendMsg(msg);
	}

	public void AddAttentTo(int attenttouserid, string explain)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_AddAttentTo(attenttouserid,explain);
		SendMsg(msg);
	}

	public void DelAttentTo(int attenttouserid)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_DelAttentTo(attenttouserid);
		SendMsg(msg);
	}

	public void GetMyFansList(int pageno)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_GetMyFansList(pageno);
		SendMsg(msg);
	}

	/// <summary>
	/// Asks for the visitors in the house of user id; the answer arrives in
	/// On_LS2C_GetVisitListInHouseOK.
	/// </summary>
	public void GetMyRoomieList(int id)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2LS_GetVisitListInHouse(id);
		SendMsg(msg);
	}
	
	public void IInviteVisit(int id)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2LS_InviteVisit(id);
		SendMsg(msg);
	}

	public void RoomBounsGoods(int targetuserid,int targetuserdogid,int roombonusgoodsid,string roombonusgoodsuniqueid)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2LS_RoomBonusGoods(targetuserid,targetuserdogid,roombonusgoodsid,roombonusgoodsuniqueid);
		SendMsg(msg);
	}

	public void RefuseOneInvite(int fromUserID)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2LS_RefuseVisitInvite(fromUserID);
		SendMsg(msg);
	}

	//try join black list
	public void AddToBlackList(int userId) {
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_AddBlack(userId);
		SendMsg(msg);
	}	

	//try remove from black list
	public void RemoveFromBlackList(int userId) {
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_DelBlack(userId);
		SendMsg(msg);
	}	
	public void GetBlackList() {
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_GetMyBlackList();
		SendMsg(msg);
	}	

	//is in target user's black list
	public void IsInBlackListOfOtherUser(int targetUserId) {
		// Sends no requestfor text. The OK and Fail replies only log, so this class stores the
		// result nowhere.
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_CheckInOtherBlack(targetUserId, string.Empty);
		SendMsg(msg);
	}

	/// <summary>
	/// Passes the call straight to netbase.VisitFriendUser instead of building a packet here and
	/// going through SendMsg.
	/// </summary>
	public void VisitUser(int followuserdogid,int visiteduserid,byte isreturnvisit,short forcommentid)
	{
		NetControl.instance.netbase.VisitFriendUser(followuserdogid,visiteduserid,isreturnvisit,forcommentid);
	}

	/// <summary>
	/// Every packet goes out on the session id netbase.m_asSid. If NetControl or its netbase is not
	/// set up, the message is dropped with no error and no retry.
	/// </summary>
	void SendMsg(byte[] msg)
	{
		if(NetControl.instance!=null && NetControl.instance.netbase!=null){
			int sid = NetControl.instance.netbase.m_asSid;
			NetControl.instance.netbase.SendMsg(sid,msg);
		}
	}
}
