/*
 * Decodes the street service's reply messages from a byte buffer and hands each one to an
 * IReceiveRequest implementation. Parse wraps the buffer in an OutStream, reads the Int16 message
 * number and picks the matching __parse_ method. That method reads its fields in a fixed order and
 * uses the METHODS readers for protocol records and lists. It then passes the fields, with the
 * sessionID unchanged, to the receiver's On_ method of the same name. All reads share one
 * OutStream position, so the read order must match the order in which the sender wrote the fields.
 * Nothing is kept between calls.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.StreetProto.ClientRequest
{
    /// <summary>
    /// Only the static members do any work; an instance built with the public constructor carries
    /// no fields.
    /// </summary>
    public sealed class ReceiveRequest
    {
        public ReceiveRequest()
        {
        }

		/// <summary>
		/// The error record comes first, then the start house number and runway byte. The OK reply
		/// at 3851 carries the same two fields but puts them first.
		/// </summary>
		public static void __parse_MS2C_GetStreetLodgerListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			// The error record must be consumed before the Int32. Otherwise the house number would
			// be taken from the record's bytes, and every later field would shift.
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_startHouseNo = os.ReadInt();
			System.Byte m_runway = os.ReadByte();

			receiver.On_MS2C_GetStreetLodgerListFail(m_errinfo,m_startHouseNo,m_runway,sessionID);
			return;
		}

		/// <summary>
		/// The OK layout is the Fail layout without the error record, followed by the lodger list.
		/// The list reader alone decides how many bytes the list takes.
		/// </summary>
		public static void __parse_MS2C_GetStreetLodgerListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_startHouseNo = os.ReadInt();
			System.Byte m_runway = os.ReadByte();
			protocol.PtCntStreetLodgerList m_streetLodgerList;
			METHODS.PtCntStreetLodgerList_Read(os, out m_streetLodgerList);

			receiver.On_MS2C_GetStreetLodgerListOK(m_startHouseNo,m_runway,m_streetLodgerList,sessionID);
			return;
		}

		/// <summary>
		/// This message has no Fail/OK pair. A single count byte comes before the dog list, and
		/// nothing here checks that the list length matches that byte; both go to the handler as
		/// read.
		/// </summary>
		public static void __parse_MS2C_GetSomeStreetDogResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Byte m_neednum = os.ReadByte();
			protocol.PtCntStreetDogList m_streetdoglist;
			METHODS.PtCntStreetDogList_Read(os, out m_streetdoglist);

			receiver.On_MS2C_GetSomeStreetDogResult(m_neednum,m_streetdoglist,sessionID);
			return;
		}

		/// <summary>
		/// Two Int32 values give the house range, start before end, after the error record. The OK
		/// reply at 3854 sends the same pair ahead of its event list.
		/// </summary>
		public static void __parse_LS2C_RefreshStreetEventFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_startHouseNo = os.ReadInt();
			System.Int32 m_endHouseNo = os.ReadInt();

			receiver.On_LS2C_RefreshStreetEventFail(m_errinfo,m_startHouseNo,m_endHouseNo,sessionID);
			return;
		}

		/// <summary>
		/// The range is read first, then the event list. Swapping the two Int32 reads would hand
		/// start and end to the handler reversed, with no error raised.
		/// </summary>
		public static void __parse_LS2C_RefreshStreetEventOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_startHouseNo = os.ReadInt();
			System.Int32 m_endHouseNo = os.ReadInt();
			protocol.PtCntStreetEventList m_streeteventlist;
			METHODS.PtCntStreetEventList_Read(os, out m_streeteventlist);

			receiver.On_LS2C_RefreshStreetEventOK(m_startHouseNo,m_endHouseNo,m_streeteventlist,sessionID);
			return;
		}

		/// <summary>
		/// The Fail layout is the error record, then three Int32 ids (user dog, house, event), then
		/// the canUseCash byte. The OK reply at 3856 opens with exactly these four fields in the
		/// same order.
		/// </summary>
		public static void __parse_LS2C_TriggerStreetEventFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_userdogid = os.ReadInt();
			System.Int32 m_houseno = os.ReadInt();
			System.Int32 m_eventid = os.ReadInt();
			System.Byte m_canUseCash = os.ReadByte();

			receiver.On_LS2C_TriggerStreetEventFail(m_errinfo,m_userdogid,m_houseno,m_eventid,m_canUseCash,sessionID);
			return;
		}

		/// <summary>
		/// After the four shared fields come five Int32 amounts (cash, bones, maturity, gold, exp)
		/// and the dropped goods list last. Because one byte sits among the Int32 values, reading
		/// it at the wrong place misaligns every later amount.
		/// </summary>
		public static void __parse_LS2C_TriggerStreetEventOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_userdogid = os.ReadInt();
			System.Int32 m_houseno = os.ReadInt();
			System.Int32 m_eventid = os.ReadInt();
			System.Byte m_canUseCash = os.ReadByte();
			System.Int32 m_consumedCash = os.ReadInt();
			System.Int32 m_consumedbones = os.ReadInt();
			System.Int32 m_awardmaturity = os.ReadInt();
			System.Int32 m_awardgold = os.ReadInt();
			System.Int32 m_awardexp = os.ReadInt();
			protocol.PtCntUserGoodsList m_dropgoodslist;
			METHODS.PtCntUserGoodsList_Read(os, out m_dropgoodslist);

			receiver.On_LS2C_TriggerStreetEventOK(m_userdogid,m_houseno,m_eventid,m_canUseCash,m_consumedCash,m_consumedbones,m_awardmaturity,m_awardgold,m_awardexp,m_dropgoodslist,sessionID);
			return;
		}

		/// <summary>
		/// Unlike the other Fail replies, this one echoes the award amounts too: the dog id, gold
		/// and exp, each an Int32, after the error record.
		/// </summary>
		public static void __parse_LS2C_AwardForDogInteractOnStreetFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_userdogid = os.ReadInt();
			System.Int32 m_awardgold = os.ReadInt();
			System.Int32 m_awardexp = os.ReadInt();

			receiver.On_LS2C_AwardForDogInteractOnStreetFail(m_errinfo,m_userdogid,m_awardgold,m_awardexp,sessionID);
			return;
		}

		/// <summary>
		/// Same three Int32 values as the Fail reply, without the error record; the handler gets
		/// them in dog, gold, exp order.
		/// </summary>
		public static void __parse_LS2C_AwardForDogInteractOnStreetOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_userdogid = os.ReadInt();
			System.Int32 m_awardgold = os.ReadInt();
			System.Int32 m_awardexp = os.ReadInt();

			receiver.On_LS2C_AwardForDogInteractOnStreetOK(m_userdogid,m_awardgold,m_awardexp,sessionID);
			return;
		}

		/// <summary>
		/// A position is identified by two strings, the XY text and then the name. Both the Fail
		/// and OK replies for 3859 to 3862 read them in that order.
		/// </summary>
		public static void __parse_MS2C_ViewLbsPosLordInfoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.String m_lbsPosXY = os.ReadString();
			System.String m_lbsPosName = os.ReadString();

			receiver.On_MS2C_ViewLbsPosLordInfoFail(m_errinfo,m_lbsPosXY,m_lbsPosName,sessionID);
			return;
		}

		/// <summary>
		/// The two position strings are followed by two records, the role before the dog. Each
		/// record is filled by its METHODS reader through an out parameter.
		/// </summary>
		public static void __parse_MS2C_ViewLbsPosLordInfoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.String m_lbsPosXY = os.ReadString();
			System.String m_lbsPosName = os.ReadString();
			protocol.PtCntUserRoleInfo m_lordUserRole;
			METHODS.PtCntUserRoleInfo_Read(os, out m_lordUserRole);
			protocol.PtCntUserDogInfo m_lordUserDog;
			METHODS.PtCntUserDogInfo_Read(os, out m_lordUserDog);

			receiver.On_MS2C_ViewLbsPosLordInfoOK(m_lbsPosXY,m_lbsPosName,m_lordUserRole,m_lordUserDog,sessionID);
			return;
		}

		/// <summary>
		/// The error record is followed by the same two position strings that the OK reply at 3862
		/// starts with.
		/// </summary>
		public static void __parse_MS2C_TakeLbsPosManorIncomeFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.String m_lbsPosXY = os.ReadString();
			System.String m_lbsPosName = os.ReadString();

			receiver.On_MS2C_TakeLbsPosManorIncomeFail(m_errinfo,m_lbsPosXY,m_lbsPosName,sessionID);
			return;
		}

		/// <summary>
		/// The single Int32, the gold taken, sits between the name and the two time fields. The
		/// times arrive as strings, not numbers, last-take before next-take.
		/// </summary>
		public static void __parse_MS2C_TakeLbsPosManorIncomeOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.String m_lbsPosXY = os.ReadString();
			System.String m_lbsPosName = os.ReadString();
			System.Int32 m_takedGold = os.ReadInt();
			System.String m_lastTakeIncomeTime = os.ReadString();
			System.String m_nextTakeIncomeTime = os.ReadString();

			receiver.On_MS2C_TakeLbsPosManorIncomeOK(m_lbsPosXY,m_lbsPosName,m_takedGold,m_lastTakeIncomeTime,m_nextTakeIncomeTime,sessionID);
			return;
		}

		/// <summary>
		/// This Fail reply echoes no request field, so the handler gets only the error record and
		/// the session id. The same holds for 3867 and 3871.
		/// </summary>
		public static void __parse_MS2C_GetLbsAddrExploredNumListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);

			receiver.On_MS2C_GetLbsAddrExploredNumListFail(m_errinfo,sessionID);
			return;
		}

		/// <summary>
		/// The counts arrive as one PtIntKeyValueList and nothing else follows it in the message.
		/// </summary>
		public static void __parse_MS2C_GetLbsAddrExploredNumListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtIntKeyValueList m_lbsAddrExploredNumList;
			METHODS.PtIntKeyValueList_Read(os, out m_lbsAddrExploredNumList);

			receiver.On_MS2C_GetLbsAddrExploredNumListOK(m_lbsAddrExploredNumList,sessionID);
			return;
		}

		/// <summary>
		/// An explore list request is addressed by three strings, continent, country and city, plus
		/// a page byte. The page byte keeps page numbers to 0 through 255.
		/// </summary>
		public static void __parse_MS2C_GetLbsAddrExploreListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.String m_continent = os.ReadString();
			System.String m_country = os.ReadString();
			System.String m_city = os.ReadString();
			System.Byte m_pageno = os.ReadByte();

			receiver.On_MS2C_GetLbsAddrExploreListFail(m_errinfo,m_continent,m_country,m_city,m_pageno,sessionID);
			return;
		}

		/// <summary>
		/// The four address fields come first, exactly as in the Fail reply, then the explore list.
		/// </summary>
		public static void __parse_MS2C_GetLbsAddrExploreListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.String m_continent = os.ReadString();
			System.String m_country = os.ReadString();
			System.String m_city = os.ReadString();
			System.Byte m_pageno = os.ReadByte();
			protocol.PtCntLbsAddrExploreList m_lbsAddrExploreList;
			METHODS.PtCntLbsAddrExploreList_Read(os, out m_lbsAddrExploreList);

			receiver.On_MS2C_GetLbsAddrExploreListOK(m_continent,m_country,m_city,m_pageno,m_lbsAddrExploreList,sessionID);
			return;
		}

		public static void __parse_MS2C_GetMyLbsAddrExploreListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);

			receiver.On_MS2C_GetMyLbsAddrExploreListFail(m_errinfo,sessionID);
			return;
		}

		/// <summary>
		/// The list type is the same one read at 3866, but no address fields precede it.
		/// </summary>
		public static void __parse_MS2C_GetMyLbsAddrExploreListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtCntLbsAddrExploreList m_myLbsAddrExploreList;
			METHODS.PtCntLbsAddrExploreList_Read(os, out m_myLbsAddrExploreList);

			receiver.On_MS2C_GetMyLbsAddrExploreListOK(m_myLbsAddrExploreList,sessionID);
			return;
		}

		/// <summary>
		/// Here the address is a numeric Int32 id rather than the two position strings used at 3859
		/// and 3860.
		/// </summary>
		public static void __parse_MS2C_GetLbsAddrLordInfoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_lbsAddrID = os.ReadInt();

			receiver.On_MS2C_GetLbsAddrLordInfoFail(m_errinfo,m_lbsAddrID,sessionID);
			return;
		}

		/// <summary>
		/// After the id come the role record and the dog record, in the same order as the position
		/// lookup reply at 3860.
		/// </summary>
		public static void __parse_MS2C_GetLbsAddrLordInfoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_lbsAddrID = os.ReadInt();
			protocol.PtCntUserRoleInfo m_lordUserRole;
			METHODS.PtCntUserRoleInfo_Read(os, out m_lordUserRole);
			protocol.PtCntUserDogInfo m_lordUserDog;
			METHODS.PtCntUserDogInfo_Read(os, out m_lordUserDog);

			receiver.On_MS2C_GetLbsAddrLordInfoOK(m_lbsAddrID,m_lordUserRole,m_lordUserDog,sessionID);
			return;
		}

		public static void __parse_LS2C_GetLeftLbsAddrExploreTimesFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);

			receiver.On_LS2C_GetLeftLbsAddrExploreTimesFail(m_errinfo,sessionID);
			return;
		}

		/// <summary>
		/// The count is one byte, so the handler receives a value from 0 to 255.
		/// </summary>
		public static void __parse_LS2C_GetLeftLbsAddrExploreTimesOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Byte m_leftLbsAddrExploreTimes = os.ReadByte();

			receiver.On_LS2C_GetLeftLbsAddrExploreTimesOK(m_leftLbsAddrExploreTimes,sessionID);
			return;
		}

		/// <summary>
		/// The error record is followed by two Int32 ids (address, user dog) and the canUseCash
		/// byte. The OK reply at 3874 opens with these three fields in the same order.
		/// </summary>
		public static void __parse_MS2C_LbsAddrExploreFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_lbsAddrID = os.ReadInt();
			System.Int32 m_userdogid = os.ReadInt();
			System.Byte m_canUseCash = os.ReadByte();

			receiver.On_MS2C_LbsAddrExploreFail(m_errinfo,m_lbsAddrID,m_userdogid,m_canUseCash,sessionID);
			return;
		}

		/// <summary>
		/// The layout mixes widths: two Int32 ids, three bytes (canUseCash, consumed times, left
		/// times), three Int32 amounts, the goods list, an Int32 explored count and a final byte.
		/// Two fields follow the list, so if the list reader consumed too few or too many bytes,
		/// both of those values would be read wrong.
		/// </summary>
		public static void __parse_MS2C_LbsAddrExploreOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_lbsAddrID = os.ReadInt();
			System.Int32 m_userdogid = os.ReadInt();
			System.Byte m_canUseCash = os.ReadByte();
			System.Byte m_consumedLbsAddrExploreTimes = os.ReadByte();
			System.Byte m_leftLbsAddrExploreTimes = os.ReadByte();
			System.Int32 m_consumedCash = os.ReadInt();
			System.Int32 m_consumedbones = os.ReadInt();
			System.Int32 m_awardgold = os.ReadInt();
			protocol.PtCntUserGoodsList m_dropgoodslist;
			METHODS.PtCntUserGoodsList_Read(os, out m_dropgoodslist);
			System.Int32 m_exploredNum = os.ReadInt();
			// This last byte is the final field of the message; the handler receives all eleven
			// decoded values plus the session id.
			System.Byte m_c_LbsPosLevel = os.ReadByte();

			receiver.On_MS2C_LbsAddrExploreOK(m_lbsAddrID,m_userdogid,m_canUseCash,m_consumedLbsAddrExploreTimes,m_leftLbsAddrExploreTimes,m_consumedCash,m_consumedbones,m_awardgold,m_dropgoodslist,m_exploredNum,m_c_LbsPosLevel,sessionID);
			return;
		}

		/// <summary>
		/// The Fail reply echoes the target user id. The OK reply at 3876 does not carry that id
		/// back.
		/// </summary>
		public static void __parse_LS2C_AskStreetFightFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_dstUserID = os.ReadInt();

			receiver.On_LS2C_AskStreetFightFail(m_errinfo,m_dstUserID,sessionID);
			return;
		}

		/// <summary>
		/// The OK layout is the caller's dogs as a PtIntList, then the target's role record and dog
		/// list, and last a 64-bit premier id.
		/// </summary>
		public static void __parse_LS2C_AskStreetFightOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtIntList m_srcUserDogList;
			METHODS.PtIntList_Read(os, out m_srcUserDogList);
			protocol.PtCntUserRoleInfo m_dstUserRole;
			METHODS.PtCntUserRoleInfo_Read(os, out m_dstUserRole);
			protocol.PtCntUserDogList m_dstUserDogList;
			METHODS.PtCntUserDogList_Read(os, out m_dstUserDogList);
			// ReadLong is used here because the premier id is an Int64. Reading it with ReadInt
			// would leave four of its bytes unread.
			System.Int64 m_premierID = os.ReadLong();

			receiver.On_LS2C_AskStreetFightOK(m_srcUserDogList,m_dstUserRole,m_dstUserDogList,m_premierID,sessionID);
			return;
		}

		/// <summary>
		/// Fight over has only an OK variant. The layout is the Int64 premier id, result and
		/// evaluate bytes, the lucky draw group and score as Int32, then a maturity key-value list,
		/// gold and exp, with the goods list last.
		/// </summary>
		public static void __parse_LS2C_StreetFightOverOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int64 m_premierID = os.ReadLong();
			System.Byte m_premierResult = os.ReadByte();
			System.Byte m_fightEvaluate = os.ReadByte();
			System.Int32 m_luckyDrawGroupID = os.ReadInt();
			System.Int32 m_awardScore = os.ReadInt();
			protocol.PtIntKeyValueList m_awardmaturitylist;
			METHODS.PtIntKeyValueList_Read(os, out m_awardmaturitylist);
			System.Int32 m_awardgold = os.ReadInt();
			System.Int32 m_awardexp = os.ReadInt();
			protocol.PtCntUserGoodsList m_dropgoodslist;
			METHODS.PtCntUserGoodsList_Read(os, out m_dropgoodslist);

			receiver.On_LS2C_StreetFightOverOK(m_premierID,m_premierResult,m_fightEvaluate,m_luckyDrawGroupID,m_awardScore,m_awardmaturitylist,m_awardgold,m_awardexp,m_dropgoodslist,sessionID);
			return;
		}

		/// <summary>
		/// The Fail layout is the error record followed by the Int32 group id that the OK reply at
		/// 3879 also starts with.
		/// </summary>
		public static void __parse_LS2C_LuckyDrawFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_groupID = os.ReadInt();

			receiver.On_LS2C_LuckyDrawFail(m_errinfo,m_groupID,sessionID);
			return;
		}

		/// <summary>
		/// Four Int32 values in a row: group, drawn id, award item and award count. Nothing
		/// variable-length appears in this message.
		/// </summary>
		public static void __parse_LS2C_LuckyDrawOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_groupID = os.ReadInt();
			System.Int32 m_drawedid = os.ReadInt();
			System.Int32 m_awardItemID = os.ReadInt();
			System.Int32 m_awardNum = os.ReadInt();

			receiver.On_LS2C_LuckyDrawOK(m_groupID,m_drawedid,m_awardItemID,m_awardNum,sessionID);
			return;
		}

        /// <summary>
        /// Returns false for an unrecognised message number without reading past the two-byte
        /// header; recognised messages are dispatched to the receiver.
        /// </summary>
        public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            // The stream covers the whole buffer, message number included. Every __parse_ method
            // continues from where ReadShort leaves the position.
            VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
            Int16 msgNO = 0;

            // Example: if the first Int16 is 3872, the position moves past it, and
            // __parse_LS2C_GetLeftLbsAddrExploreTimesOK reads one byte and calls the receiver.
            // Parse then returns true.
            msgNO = os.ReadShort();
            switch (msgNO)
            {
                // 3850 to 3879 are the replies; the client sends no request of this service.
                case 3850:
                    __parse_MS2C_GetStreetLodgerListFail(receiver, os, sessionID);
                    // True only means the number was known and its reader ran. Bytes left after
                    // that reader's last field are neither checked nor reported.
                    return true;
                case 3851:
                    __parse_MS2C_GetStreetLodgerListOK(receiver, os, sessionID);
                    return true;
                case 3852:
                    __parse_MS2C_GetSomeStreetDogResult(receiver, os, sessionID);
                    return true;
                case 3853:
                    __parse_LS2C_RefreshStreetEventFail(receiver, os, sessionID);
                    return true;
                case 3854:
                    __parse_LS2C_RefreshStreetEventOK(receiver, os, sessionID);
                    return true;
                case 3855:
                    __parse_LS2C_TriggerStreetEventFail(receiver, os, sessionID);
                    return true;
                case 3856:
                    __parse_LS2C_TriggerStreetEventOK(receiver, os, sessionID);
                    return true;
                case 3857:
                    __parse_LS2C_AwardForDogInteractOnStreetFail(receiver, os, sessionID);
                    return true;
                case 3858:
                    __parse_LS2C_AwardForDogInteractOnStreetOK(receiver, os, sessionID);
                    return true;
                case 3859:
                    __parse_MS2C_ViewLbsPosLordInfoFail(receiver, os, sessionID);
                    return true;
                case 3860:
                    __parse_MS2C_ViewLbsPosLordInfoOK(receiver, os, sessionID);
                    return true;
                case 3861:
                    __parse_MS2C_TakeLbsPosManorIncomeFail(receiver, os, sessionID);
                    return true;
                case 3862:
                    __parse_MS2C_TakeLbsPosManorIncomeOK(receiver, os, sessionID);
                    return true;
                case 3863:
                    __parse_MS2C_GetLbsAddrExploredNumListFail(receiver, os, sessionID);
                    return true;
                case 3864:
                    __parse_MS2C_GetLbsAddrExploredNumListOK(receiver, os, sessionID);
                    return true;
                case 3865:
                    __parse_MS2C_GetLbsAddrExploreListFail(receiver, os, sessionID);
                    return true;
                case 3866:
                    __parse_MS2C_GetLbsAddrExploreListOK(receiver, os, sessionID);
                    return true;
                case 3867:
                    __parse_MS2C_GetMyLbsAddrExploreListFail(receiver, os, sessionID);
                    return true;
                case 3868:
                    __parse_MS2C_GetMyLbsAddrExploreListOK(receiver, os, sessionID);
                    return true;
                case 3869:
                    __parse_MS2C_GetLbsAddrLordInfoFail(receiver, os, sessionID);
                    return true;
                case 3870:
                    __parse_MS2C_GetLbsAddrLordInfoOK(receiver, os, sessionID);
                    return true;
                case 3871:
                    __parse_LS2C_GetLeftLbsAddrExploreTimesFail(receiver, os, sessionID);
                    return true;
                case 3872:
                    __parse_LS2C_GetLeftLbsAddrExploreTimesOK(receiver, os, sessionID);
                    return true;
                case 3873:
                    __parse_MS2C_LbsAddrExploreFail(receiver, os, sessionID);
                    return true;
                case 3874:
                    __parse_MS2C_LbsAddrExploreOK(receiver, os, sessionID);
                    return true;
                case 3875:
                    __parse_LS2C_AskStreetFightFail(receiver, os, sessionID);
                    return true;
                case 3876:
                    __parse_LS2C_AskStreetFightOK(receiver, os, sessionID);
                    return true;
                case 3877:
                    __parse_LS2C_StreetFightOverOK(receiver, os, sessionID);
                    return true;
                case 3878:
                    __parse_LS2C_LuckyDrawFail(receiver, os, sessionID);
                    return true;
                case 3879:
                    __parse_LS2C_LuckyDrawOK(receiver, os, sessionID);
                    return true;

                default:
                    return false;
            }
        }
    }
}
