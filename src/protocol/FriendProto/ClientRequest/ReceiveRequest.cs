/*
 * Decodes the server's friend, follow, fan, blacklist, visit, room-goods and room-chat replies.
 * Parse reads the 16-bit message number and calls the matching __parse_ method. That method reads
 * the fields from the same OutStream and passes them, with the session id, to the matching On_
 * method of the IReceiveRequest receiver. Each read moves the stream forward, so the read order
 * must match the order the fields were written; one read out of place shifts every later field.
 * Compound values such as lists and error records are read through the METHODS _Read helpers.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.FriendProto.ClientRequest
{
    public sealed class ReceiveRequest
    {
        /// <summary>
        /// Every member is static; this constructor does nothing.
        /// </summary>
        public ReceiveRequest()
        {
        }

		public static void __parse_BS2C_GetMyFriendListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Two single bytes, orderid then sendover, come before the list and are passed on
			// exactly as read.
			System.Byte m_orderid = os.ReadByte();
			System.Byte m_sendover = os.ReadByte();
			protocol.PtCntUserFriendList m_friendlist;
			METHODS.PtCntUserFriendList_Read(os, out m_friendlist);

			receiver.On_BS2C_GetMyFriendListOK(m_orderid,m_sendover,m_friendlist,sessionID);
			return;
		}

		public static void __parse_BS2C_GetMyFriendListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			// Failure replies begin with a PtKeyValueInfo error record; here it is the only field.
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);

			receiver.On_BS2C_GetMyFriendListFail(m_errinfo,sessionID);
			return;
		}

		public static void __parse_BS2C_ApplyFriendFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			// The user id follows the error record, so it must be read second.
			System.Int32 m_frienduserid = os.ReadInt();

			receiver.On_BS2C_ApplyFriendFail(m_errinfo,m_frienduserid,sessionID);
			return;
		}

		public static void __parse_BS2C_ApplyFriendOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Success carries only the friend's user id.
			System.Int32 m_frienduserid = os.ReadInt();

			receiver.On_BS2C_ApplyFriendOK(m_frienduserid,sessionID);
			return;
		}

		public static void __parse_BS2C_AuditFriendApplyFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			// The layout is the error record, then the applicant id, then the audit byte, the same
			// order in which C2BS_AuditFriendApply wrote the last two.
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_applyuserid = os.ReadInt();
			System.Byte m_auditresult = os.ReadByte();

			receiver.On_BS2C_AuditFriendApplyFail(m_errinfo,m_applyuserid,m_auditresult,sessionID);
			return;
		}

		public static void __parse_BS2C_AuditFriendApplyOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// The same two fields as the request, without an error record.
			System.Int32 m_applyuserid = os.ReadInt();
			System.Byte m_auditresult = os.ReadByte();

			receiver.On_BS2C_AuditFriendApplyOK(m_applyuserid,m_auditresult,sessionID);
			return;
		}

		public static void __parse_BS2C_NotifyAddFriend(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtCntUserFriendInfo m_friendinfo;
			// A whole friend record is read here rather than an id.
			METHODS.PtCntUserFriendInfo_Read(os, out m_friendinfo);

			receiver.On_BS2C_NotifyAddFriend(m_friendinfo,sessionID);
			return;
		}

		public static void __parse_BS2C_AddFriendFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			// Same layout as ApplyFriendFail: the error record, then the friend's id.
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_frienduserid = os.ReadInt();

			receiver.On_BS2C_AddFriendFail(m_errinfo,m_frienduserid,sessionID);
			return;
		}

		public static void __parse_BS2C_AddFriendOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtCntUserFriendInfo m_friendinfo;
			// Same record type as NotifyAddFriend; only the message number tells the two apart.
			METHODS.PtCntUserFriendInfo_Read(os, out m_friendinfo);

			receiver.On_BS2C_AddFriendOK(m_friendinfo,sessionID);
			return;
		}

		public static void __parse_BS2C_DelFriendFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			// The error record, then the id of the friend whose removal failed.
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_frienduserid = os.ReadInt();

			receiver.On_BS2C_DelFriendFail(m_errinfo,m_frienduserid,sessionID);
			return;
		}

		public static void __parse_BS2C_DelFriendOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Reads only the id of the removed friend.
			System.Int32 m_frienduserid = os.ReadInt();

			receiver.On_BS2C_DelFriendOK(m_frienduserid,sessionID);
			return;
		}

		public static void __parse_BS2C_NotifyPassiveDelFriend(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Same single-int body as DelFriendOK; only the message number separates the two.
			System.Int32 m_frienduserid = os.ReadInt();

			receiver.On_BS2C_NotifyPassiveDelFriend(m_frienduserid,sessionID);
			return;
		}

		public static void __parse_BS2C_HaveFriendLogin(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// The login and logout notices share one layout, the friend's user id alone.
			System.Int32 m_frienduserid = os.ReadInt();

			receiver.On_BS2C_HaveFriendLogin(m_frienduserid,sessionID);
			return;
		}

		public static void __parse_BS2C_HaveFriendLogout(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_frienduserid = os.ReadInt();

			receiver.On_BS2C_HaveFriendLogout(m_frienduserid,sessionID);
			return;
		}

		public static void __parse_BS2C_FriendRelationShipChanged(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Two ints in order, the friend id and then the relationship, which is passed on as a
			// plain int.
			System.Int32 m_frienduserid = os.ReadInt();
			System.Int32 m_relationship = os.ReadInt();

			receiver.On_BS2C_FriendRelationShipChanged(m_frienduserid,m_relationship,sessionID);
			return;
		}

		public static void __parse_BS2C_FriendRelationShipToMeChanged(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Same layout as FriendRelationShipChanged, but the first int is the other user's id.
			System.Int32 m_fromuserid = os.ReadInt();
			System.Int32 m_relationship = os.ReadInt();

			receiver.On_BS2C_FriendRelationShipToMeChanged(m_fromuserid,m_relationship,sessionID);
			return;
		}

		public static void __parse_BS2C_GetMyAttentToListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// A paging header comes before the list; for example, page 2 of 5 arrives as 2 and
			// then 5.
			System.Int32 m_pageno = os.ReadInt();
			System.Int32 m_totalpage = os.ReadInt();
			protocol.PtCntUserAttentToList m_attenttolist;
			METHODS.PtCntUserAttentToList_Read(os, out m_attenttolist);

			receiver.On_BS2C_GetMyAttentToListOK(m_pageno,m_totalpage,m_attenttolist,sessionID);
			return;
		}

		public static void __parse_BS2C_GetMyAttentToListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			// The page number follows the error record and is passed on with it.
			System.Int32 m_pageno = os.ReadInt();

			receiver.On_BS2C_GetMyAttentToListFail(m_errinfo,m_pageno,sessionID);
			return;
		}

		public static void __parse_BS2C_AddAttentToFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			// The error record, then the target id and the explain string, in the order
			// C2BS_AddAttentTo wrote them.
			System.Int32 m_attenttouserid = os.ReadInt();
			System.String m_explain = os.ReadString();

			receiver.On_BS2C_AddAttentToFail(m_errinfo,m_attenttouserid,m_explain,sessionID);
			return;
		}

		public static void __parse_BS2C_AddAttentToOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtCntUserAttentToInfo m_attenttoinfo;
			// Success returns a full follow record instead of the id and text that were sent.
			METHODS.PtCntUserAttentToInfo_Read(os, out m_attenttoinfo);

			receiver.On_BS2C_AddAttentToOK(m_attenttoinfo,sessionID);
			return;
		}

		public static void __parse_BS2C_HasOneAttentToMe(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtCntUserFansInfo m_fansinfo;
			// No SendCallback method writes a request for this message; its body is a single fans
			// record.
			METHODS.PtCntUserFansInfo_Read(os, out m_fansinfo);

			receiver.On_BS2C_HasOneAttentToMe(m_fansinfo,sessionID);
			return;
		}

		public static void __parse_BS2C_DelAttentToFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			// The error record, then the id whose unfollow failed.
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_attenttouserid = os.ReadInt();

			receiver.On_BS2C_DelAttentToFail(m_errinfo,m_attenttouserid,sessionID);
			return;
		}

		public static void __parse_BS2C_DelAttentToOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Only the id, as in DelFriendOK.
			System.Int32 m_attenttouserid = os.ReadInt();

			receiver.On_BS2C_DelAttentToOK(m_attenttouserid,sessionID);
			return;
		}

		public static void __parse_BS2C_GetMyFansListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Same paging header as the follow list, followed by a fans list.
			System.Int32 m_pageno = os.ReadInt();
			System.Int32 m_totalpage = os.ReadInt();
			protocol.PtCntUserFansList m_fanslist;
			METHODS.PtCntUserFansList_Read(os, out m_fanslist);

			receiver.On_BS2C_GetMyFansListOK(m_pageno,m_totalpage,m_fanslist,sessionID);
			return;
		}

		public static void __parse_BS2C_GetMyFansListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			// The error record plus the page number, like GetMyAttentToListFail.
			System.Int32 m_pageno = os.ReadInt();

			receiver.On_BS2C_GetMyFansListFail(m_errinfo,m_pageno,sessionID);
			return;
		}

		public static void __parse_LS2C_OneInviteYouToVisit(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// The inviter's id is read before the role name string.
			System.Int32 m_fromUserID = os.ReadInt();
			System.String m_fromRoleName = os.ReadString();

			receiver.On_LS2C_OneInviteYouToVisit(m_fromUserID,m_fromRoleName,sessionID);
			return;
		}

		public static void __parse_LS2C_GetVisitListInHouseFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			// The error record, then the house owner's id given in C2LS_GetVisitListInHouse.
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_houseOwnerUserID = os.ReadInt();

			receiver.On_LS2C_GetVisitListInHouseFail(m_errinfo,m_houseOwnerUserID,sessionID);
			return;
		}

		public static void __parse_LS2C_GetVisitListInHouseOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Here the list sits between the owner id and the part counters: owner id, list, the
			// sendorder int, then the sendover byte.
			System.Int32 m_houseOwnerUserID = os.ReadInt();
			protocol.PtVisitUserList m_visitUserList;
			METHODS.PtVisitUserList_Read(os, out m_visitUserList);
			// Unlike the friend list, the order counter here is an int and comes after the list.
			System.Int32 m_sendorder = os.ReadInt();
			System.Byte m_sendover = os.ReadByte();

			receiver.On_LS2C_GetVisitListInHouseOK(m_houseOwnerUserID,m_visitUserList,m_sendorder,m_sendover,sessionID);
			return;
		}

		public static void __parse_LS2C_RoomBonusGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			// All four request fields are read back after the error record, in the order
			// C2LS_RoomBonusGoods wrote them.
			System.Int32 m_targetuserid = os.ReadInt();
			System.Int32 m_targetuserdogid = os.ReadInt();
			System.Int32 m_roombonusgoodsid = os.ReadInt();
			System.String m_roombonusgoodsuniqueid = os.ReadString();

			receiver.On_LS2C_RoomBonusGoodsFail(m_errinfo,m_targetuserid,m_targetuserdogid,m_roombonusgoodsid,m_roombonusgoodsuniqueid,sessionID);
			return;
		}

		public static void __parse_LS2C_RoomBonusGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Success reads the target user and dog, then the property changes; the goods ids are
			// not read back.
			System.Int32 m_targetuserid = os.ReadInt();
			System.Int32 m_targetuserdogid = os.ReadInt();
			protocol.PtDogPropChangeList m_dogpropchanglist;
			METHODS.PtDogPropChangeList_Read(os, out m_dogpropchanglist);

			receiver.On_LS2C_RoomBonusGoodsOK(m_targetuserid,m_targetuserdogid,m_dogpropchanglist,sessionID);
			return;
		}

		public static void __parse_LS2C_RoomOwnerBonusGoods(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// The owner id and goods id, then the property changes; this layout has no dog id.
			System.Int32 m_roomowneruserid = os.ReadInt();
			System.Int32 m_roombonusgoodsid = os.ReadInt();
			protocol.PtDogPropChangeList m_dogpropchanglist;
			METHODS.PtDogPropChangeList_Read(os, out m_dogpropchanglist);

			receiver.On_LS2C_RoomOwnerBonusGoods(m_roomowneruserid,m_roombonusgoodsid,m_dogpropchanglist,sessionID);
			return;
		}

		public static void __parse_LS2C_OneRefuseYourVisitInvite(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// The refuser's id, then the role name, the same layout as the invitation.
			System.Int32 m_toUserID = os.ReadInt();
			System.String m_toRoleName = os.ReadString();

			receiver.On_LS2C_OneRefuseYourVisitInvite(m_toUserID,m_toRoleName,sessionID);
			return;
		}

		public static void __parse_LS2C_ChatInRoomFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			// The error record, the room owner's id, then the chat text that failed.
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_roomowneruserid = os.ReadInt();
			System.String m_chatmsg = os.ReadString();

			receiver.On_LS2C_ChatInRoomFail(m_errinfo,m_roomowneruserid,m_chatmsg,sessionID);
			return;
		}

		public static void __parse_LS2C_ChatInRoomOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// The room owner's id, then the message; no sender is read.
			System.Int32 m_roomowneruserid = os.ReadInt();
			System.String m_chatmsg = os.ReadString();

			receiver.On_LS2C_ChatInRoomOK(m_roomowneruserid,m_chatmsg,sessionID);
			return;
		}

		public static void __parse_LS2C_HaveOneChatInRoom(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Four fields: room owner, sender id, sender name, then the message. Both strings come
			// after both ints.
			System.Int32 m_roomowneruserid = os.ReadInt();
			System.Int32 m_senduserid = os.ReadInt();
			System.String m_sendrolename = os.ReadString();
			System.String m_chatmsg = os.ReadString();

			receiver.On_LS2C_HaveOneChatInRoom(m_roomowneruserid,m_senduserid,m_sendrolename,m_chatmsg,sessionID);
			return;
		}

		public static void __parse_BS2C_GetMyBlackListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Same layout as the friend list, and the entries are also read as a
			// PtCntUserFriendList.
			System.Byte m_orderid = os.ReadByte();
			System.Byte m_sendover = os.ReadByte();
			protocol.PtCntUserFriendList m_blacklist;
			METHODS.PtCntUserFriendList_Read(os, out m_blacklist);

			receiver.On_BS2C_GetMyBlackListOK(m_orderid,m_sendover,m_blacklist,sessionID);
			return;
		}

		public static void __parse_BS2C_GetMyBlackListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Only the error record, like GetMyFriendListFail.
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);

			receiver.On_BS2C_GetMyBlackListFail(m_errinfo,sessionID);
			return;
		}

		public static void __parse_BS2C_CheckInOtherBlackFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			// The error record, then the target id and requestfor, the two fields the request
			// wrote.
			System.Int32 m_targetuserid = os.ReadInt();
			System.String m_requestfor = os.ReadString();

			receiver.On_BS2C_CheckInOtherBlackFail(m_errinfo,m_targetuserid,m_requestfor,sessionID);
			return;
		}

		public static void __parse_BS2C_CheckInOtherBlackOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_targetuserid = os.ReadInt();
			System.String m_requestfor = os.ReadString();
			// inblack is the last field, a single byte after the requestfor string.
			System.Byte m_inblack = os.ReadByte();

			receiver.On_BS2C_CheckInOtherBlackOK(m_targetuserid,m_requestfor,m_inblack,sessionID);
			return;
		}

		public static void __parse_BS2C_AddBlackFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			// The error record, then the id that could not be blacklisted.
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_blackuserid = os.ReadInt();

			receiver.On_BS2C_AddBlackFail(m_errinfo,m_blackuserid,sessionID);
			return;
		}

		public static void __parse_BS2C_AddBlackOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Success returns a full PtCntUserFriendInfo record rather than the id that was sent.
			protocol.PtCntUserFriendInfo m_blackinfo;
			METHODS.PtCntUserFriendInfo_Read(os, out m_blackinfo);

			receiver.On_BS2C_AddBlackOK(m_blackinfo,sessionID);
			return;
		}

		public static void __parse_BS2C_DelBlackFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			// The error record and the id, the same as AddBlackFail.
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_blackuserid = os.ReadInt();

			receiver.On_BS2C_DelBlackFail(m_errinfo,m_blackuserid,sessionID);
			return;
		}

		public static void __parse_BS2C_DelBlackOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Only the id removed from the blacklist.
			System.Int32 m_blackuserid = os.ReadInt();

			receiver.On_BS2C_DelBlackOK(m_blackuserid,sessionID);
			return;
		}

        /// <summary>
        /// Returns false for an unrecognised message number without reading past the two-byte
        /// header; recognised messages are dispatched to the receiver.
        /// </summary>
        public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            // The stream is wrapped once here, and the chosen __parse_ method keeps reading after
            // the header.
            VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
            Int16 msgNO = 0;

            // The first short is the message number, written the same way as the WriteShort at the
            // start of each SendCallback request.
            msgNO = os.ReadShort();
            switch (msgNO)
            {
                // 3050 to 3092 are the replies; the requests 3000 to 3015 are built in SendCallback.
                case 3050:
                    __parse_BS2C_GetMyFriendListOK(receiver, os, sessionID);
                    // Returns true once the handler has run.
                    return true;
                case 3051:
                    __parse_BS2C_GetMyFriendListFail(receiver, os, sessionID);
                    return true;
                case 3052:
                    __parse_BS2C_ApplyFriendFail(receiver, os, sessionID);
                    return true;
                case 3053:
                    __parse_BS2C_ApplyFriendOK(receiver, os, sessionID);
                    return true;
                case 3054:
                    __parse_BS2C_AuditFriendApplyFail(receiver, os, sessionID);
                    return true;
                case 3055:
                    __parse_BS2C_AuditFriendApplyOK(receiver, os, sessionID);
                    return true;
                case 3056:
                    __parse_BS2C_NotifyAddFriend(receiver, os, sessionID);
                    return true;
                case 3057:
                    __parse_BS2C_AddFriendFail(receiver, os, sessionID);
                    return true;
                case 3058:
                    __parse_BS2C_AddFriendOK(receiver, os, sessionID);
                    return true;
                case 3059:
                    __parse_BS2C_DelFriendFail(receiver, os, sessionID);
                    return true;
                case 3060:
                    __parse_BS2C_DelFriendOK(receiver, os, sessionID);
                    return true;
                case 3061:
                    __parse_BS2C_NotifyPassiveDelFriend(receiver, os, sessionID);
                    return true;
                case 3062:
                    __parse_BS2C_HaveFriendLogin(receiver, os, sessionID);
                    return true;
                case 3063:
                    __parse_BS2C_HaveFriendLogout(receiver, os, sessionID);
                    return true;
                case 3064:
                    __parse_BS2C_FriendRelationShipChanged(receiver, os, sessionID);
                    return true;
                case 3065:
                    __parse_BS2C_FriendRelationShipToMeChanged(receiver, os, sessionID);
                    return true;
                case 3066:
                    __parse_BS2C_GetMyAttentToListOK(receiver, os, sessionID);
                    return true;
                case 3067:
                    __parse_BS2C_GetMyAttentToListFail(receiver, os, sessionID);
                    return true;
                case 3068:
                    __parse_BS2C_AddAttentToFail(receiver, os, sessionID);
                    return true;
                case 3069:
                    __parse_BS2C_AddAttentToOK(receiver, os, sessionID);
                    return true;
                case 3070:
                    __parse_BS2C_HasOneAttentToMe(receiver, os, sessionID);
                    return true;
                case 3071:
                    __parse_BS2C_DelAttentToFail(receiver, os, sessionID);
                    return true;
                case 3072:
                    __parse_BS2C_DelAttentToOK(receiver, os, sessionID);
                    return true;
                case 3073:
                    __parse_BS2C_GetMyFansListOK(receiver, os, sessionID);
                    return true;
                case 3074:
                    __parse_BS2C_GetMyFansListFail(receiver, os, sessionID);
                    return true;
                case 3075:
                    __parse_LS2C_OneInviteYouToVisit(receiver, os, sessionID);
                    return true;
                case 3076:
                    __parse_LS2C_GetVisitListInHouseFail(receiver, os, sessionID);
                    return true;
                case 3077:
                    __parse_LS2C_GetVisitListInHouseOK(receiver, os, sessionID);
                    return true;
                case 3078:
                    __parse_LS2C_RoomBonusGoodsFail(receiver, os, sessionID);
                    return true;
                case 3079:
                    __parse_LS2C_RoomBonusGoodsOK(receiver, os, sessionID);
                    return true;
                case 3080:
                    __parse_LS2C_RoomOwnerBonusGoods(receiver, os, sessionID);
                    return true;
                case 3081:
                    __parse_LS2C_OneRefuseYourVisitInvite(receiver, os, sessionID);
                    return true;
                case 3082:
                    __parse_LS2C_ChatInRoomFail(receiver, os, sessionID);
                    return true;
                case 3083:
                    __parse_LS2C_ChatInRoomOK(receiver, os, sessionID);
                    return true;
                case 3084:
                    __parse_LS2C_HaveOneChatInRoom(receiver, os, sessionID);
                    return true;
                case 3085:
                    __parse_BS2C_GetMyBlackListOK(receiver, os, sessionID);
                    return true;
                case 3086:
                    __parse_BS2C_GetMyBlackListFail(receiver, os, sessionID);
                    return true;
                case 3087:
                    __parse_BS2C_CheckInOtherBlackFail(receiver, os, sessionID);
                    return true;
                case 3088:
                    __parse_BS2C_CheckInOtherBlackOK(receiver, os, sessionID);
                    return true;
                case 3089:
                    __parse_BS2C_AddBlackFail(receiver, os, sessionID);
                    return true;
                case 3090:
                    __parse_BS2C_AddBlackOK(receiver, os, sessionID);
                    return true;
                case 3091:
                    __parse_BS2C_DelBlackFail(receiver, os, sessionID);
                    return true;
                case 3092:
                    __parse_BS2C_DelBlackOK(receiver, os, sessionID);
                    return true;

                default:
                    // A request number such as 3000 lands here, since only the reply numbers have
                    // cases.
                    return false;
            }
        }
    }
}
