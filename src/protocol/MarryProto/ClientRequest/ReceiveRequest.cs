/*
 * Decodes incoming server messages for the dog marriage and breeding feature and hands each one to
 * an IReceiveRequest receiver. Parse wraps the raw bytes in an OutStream, reads the two-byte
 * message number, and routes the stream to one __parse_ method. That method reads the payload
 * fields in a fixed order and calls the matching On_ method on the receiver, passing the sessionID
 * through. The __parse_ methods expect the stream to sit just past the header, so they depend on
 * Parse having read it first. Failure replies start with a PtKeyValueInfo error record and then
 * echo the request's arguments. Success replies echo the arguments and then add their results.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.MarryProto.ClientRequest
{
    /// <summary>
    /// The class holds no instance state, and all decoding runs through its static methods.
    /// </summary>
    public sealed class ReceiveRequest
    {
        public ReceiveRequest()
        {
        }

		/// <summary>
		/// This handles reply 3350 to request 3300. The error record comes before the echoed ids,
		/// so it must be read first; otherwise every later field would be misaligned.
		/// </summary>
		public static void __parse_LS2C_DogMakeProposalFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			// The three ids are read in the same order that C2LS_DogMakeProposal writes them.
			System.Int32 m_myuserdogid = os.ReadInt();
			System.Int32 m_targetuserid = os.ReadInt();
			System.Int32 m_targetuserdogid = os.ReadInt();

			receiver.On_LS2C_DogMakeProposalFail(m_errinfo,m_myuserdogid,m_targetuserid,m_targetuserdogid,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3351, which carries only the three echoed ids and no error record.
		/// </summary>
		public static void __parse_LS2C_DogMakeProposalOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_myuserdogid = os.ReadInt();
			System.Int32 m_targetuserid = os.ReadInt();
			System.Int32 m_targetuserdogid = os.ReadInt();

			receiver.On_LS2C_DogMakeProposalOK(m_myuserdogid,m_targetuserid,m_targetuserdogid,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3352. It echoes all four audit arguments, including the decision
		/// byte, so the receiver knows which decision failed.
		/// </summary>
		public static void __parse_LS2C_AuditMakeProposalFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_myuserdogid = os.ReadInt();
			System.Int32 m_applyuserid = os.ReadInt();
			System.Int32 m_applyuserdogid = os.ReadInt();
			System.Byte m_auditresult = os.ReadByte();

			receiver.On_LS2C_AuditMakeProposalFail(m_errinfo,m_myuserdogid,m_applyuserid,m_applyuserdogid,m_auditresult,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3353, which has the same four fields as 3352 but without the error
		/// record.
		/// </summary>
		public static void __parse_LS2C_AuditMakeProposalOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_myuserdogid = os.ReadInt();
			System.Int32 m_applyuserid = os.ReadInt();
			System.Int32 m_applyuserdogid = os.ReadInt();
			System.Byte m_auditresult = os.ReadByte();

			receiver.On_LS2C_AuditMakeProposalOK(m_myuserdogid,m_applyuserid,m_applyuserdogid,m_auditresult,sessionID);
			return;
		}

		/// <summary>
		/// This handles notification 3354, which has no request builder in SendCallback. The
		/// marriedfor byte is read after the mate's dog record, so its position depends on how many
		/// bytes PtCntUserDogInfo_Read consumes.
		/// </summary>
		public static void __parse_LS2C_NotifyDogMarried(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_myuserdogid = os.ReadInt();
			System.Int32 m_mateuserid = os.ReadInt();
			protocol.PtCntUserDogInfo m_mateuserdog;
			METHODS.PtCntUserDogInfo_Read(os, out m_mateuserdog);
			System.Byte m_marriedfor = os.ReadByte();

			receiver.On_LS2C_NotifyDogMarried(m_myuserdogid,m_mateuserid,m_mateuserdog,m_marriedfor,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3355, which carries only the caller's dog id after the error record.
		/// </summary>
		public static void __parse_LS2C_GetMateInfoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_myuserdogid = os.ReadInt();

			receiver.On_LS2C_GetMateInfoFail(m_errinfo,m_myuserdogid,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3356. The mate's full dog record follows the caller's dog id.
		/// </summary>
		public static void __parse_LS2C_GetMateInfoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_myuserdogid = os.ReadInt();
			protocol.PtCntUserDogInfo m_mateUserDog;
			METHODS.PtCntUserDogInfo_Read(os, out m_mateUserDog);

			receiver.On_LS2C_GetMateInfoOK(m_myuserdogid,m_mateUserDog,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3357, which echoes the target ids and the forwhat string sent by
		/// C2LS_GetOthersDogInfo.
		/// </summary>
		public static void __parse_LS2C_GetOthersDogInfoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_targetuserid = os.ReadInt();
			System.Int32 m_targetuserdogid = os.ReadInt();
			System.String m_forwhat = os.ReadString();

			receiver.On_LS2C_GetOthersDogInfoFail(m_errinfo,m_targetuserid,m_targetuserdogid,m_forwhat,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3358. The dog record comes after the echoed forwhat string, which
		/// differs from the failure layout, where the error record leads.
		/// </summary>
		public static void __parse_LS2C_GetOthersDogInfoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_targetuserid = os.ReadInt();
			System.Int32 m_targetuserdogid = os.ReadInt();
			System.String m_forwhat = os.ReadString();
			protocol.PtCntUserDogInfo m_targetUserDog;
			METHODS.PtCntUserDogInfo_Read(os, out m_targetUserDog);

			receiver.On_LS2C_GetOthersDogInfoOK(m_targetuserid,m_targetuserdogid,m_forwhat,m_targetUserDog,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3359 to request 3303, with the error record followed by the three
		/// echoed ids.
		/// </summary>
		public static void __parse_LS2C_DogBreakMarriageFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_myuserdogid = os.ReadInt();
			System.Int32 m_targetuserid = os.ReadInt();
			System.Int32 m_targetuserdogid = os.ReadInt();

			receiver.On_LS2C_DogBreakMarriageFail(m_errinfo,m_myuserdogid,m_targetuserid,m_targetuserdogid,sessionID);
			return;
		}

		/// <summary>
		/// This handles notification 3360. Strings and ints alternate in the payload, so each read
		/// must keep its type and position: ids, role name, dog id, then nickname.
		/// </summary>
		public static void __parse_LS2C_NotifyDogBreakMarriage(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_myuserdogid = os.ReadInt();
			System.Int32 m_mateuserid = os.ReadInt();
			System.String m_materolename = os.ReadString();
			System.Int32 m_mateuserdogid = os.ReadInt();
			System.String m_matedognickname = os.ReadString();

			receiver.On_LS2C_NotifyDogBreakMarriage(m_myuserdogid,m_mateuserid,m_materolename,m_mateuserdogid,m_matedognickname,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3361, which echoes the three ids of the break request.
		/// </summary>
		public static void __parse_LS2C_DogBreakMarriageOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_myuserdogid = os.ReadInt();
			System.Int32 m_targetuserid = os.ReadInt();
			System.Int32 m_targetuserdogid = os.ReadInt();

			receiver.On_LS2C_DogBreakMarriageOK(m_myuserdogid,m_targetuserid,m_targetuserdogid,sessionID);
			return;
		}

		/// <summary>
		/// This handles notification 3362. It has the same leading layout as 3360, followed by two
		/// result bytes.
		/// </summary>
		public static void __parse_LS2C_NotifyDogCopulation(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_myuserdogid = os.ReadInt();
			System.Int32 m_mateuserid = os.ReadInt();
			System.String m_materolename = os.ReadString();
			System.Int32 m_mateuserdogid = os.ReadInt();
			System.String m_matedognickname = os.ReadString();
			System.Byte m_fetationresult = os.ReadByte();
			System.Byte m_copulationTimesDayLimit = os.ReadByte();

			receiver.On_LS2C_NotifyDogCopulation(m_myuserdogid,m_mateuserid,m_materolename,m_mateuserdogid,m_matedognickname,m_fetationresult,m_copulationTimesDayLimit,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3363 to request 3304. It echoes the five request fields and then
		/// appends four results. consumedCash and fetationlosstimes are ints, while fetationresult
		/// and the daily limit are single bytes.
		/// </summary>
		public static void __parse_LS2C_DogCopulationOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_myuserdogid = os.ReadInt();
			System.Int32 m_targetuserid = os.ReadInt();
			System.Int32 m_targetuserdogid = os.ReadInt();
			System.Int32 m_philtregoodsid = os.ReadInt();
			System.Byte m_canusecash = os.ReadByte();
			System.Int32 m_consumedCash = os.ReadInt();
			System.Byte m_fetationresult = os.ReadByte();
			System.Int32 m_fetationlosstimes = os.ReadInt();
			System.Byte m_copulationTimesDayLimit = os.ReadByte();

			receiver.On_LS2C_DogCopulationOK(m_myuserdogid,m_targetuserid,m_targetuserdogid,m_philtregoodsid,m_canusecash,m_consumedCash,m_fetationresult,m_fetationlosstimes,m_copulationTimesDayLimit,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3364, which has the error record followed by all five fields from
		/// C2LS_DogCopulation.
		/// </summary>
		public static void __parse_LS2C_DogCopulationFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_myuserdogid = os.ReadInt();
			System.Int32 m_targetuserid = os.ReadInt();
			System.Int32 m_targetuserdogid = os.ReadInt();
			System.Int32 m_philtregoodsid = os.ReadInt();
			System.Byte m_canusecash = os.ReadByte();

			receiver.On_LS2C_DogCopulationFail(m_errinfo,m_myuserdogid,m_targetuserid,m_targetuserdogid,m_philtregoodsid,m_canusecash,sessionID);
			return;
		}

		/// <summary>
		/// This handles notification 3365, which carries a single 32-bit dog id.
		/// </summary>
		public static void __parse_LS2C_NotifyDogAbortion(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_myuserdogid = os.ReadInt();

			receiver.On_LS2C_NotifyDogAbortion(m_myuserdogid,sessionID);
			return;
		}

		/// <summary>
		/// This handles notification 3366, which carries the dog id and one byte.
		/// </summary>
		public static void __parse_LS2C_NotifyDogChildBirth(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_myuserdogid = os.ReadInt();
			System.Byte m_getbabydog = os.ReadByte();

			receiver.On_LS2C_NotifyDogChildBirth(m_myuserdogid,m_getbabydog,sessionID);
			return;
		}

		/// <summary>
		/// This handles notification 3367, whose whole payload is one PtUserBabyDogInfo record.
		/// </summary>
		public static void __parse_MS2C_NotifyBabyDogMiss(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtUserBabyDogInfo m_missbabydog;
			METHODS.PtUserBabyDogInfo_Read(os, out m_missbabydog);

			receiver.On_MS2C_NotifyBabyDogMiss(m_missbabydog,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3368 to request 3306. The baby dog id is read as 64-bit, matching
		/// WriteLong on the sending side.
		/// </summary>
		public static void __parse_MS2C_TakeInBabyDogFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int64 m_babyDogID = os.ReadLong();

			receiver.On_MS2C_TakeInBabyDogFail(m_errinfo,m_babyDogID,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3369. The echoed id comes first, then the dog record, a string and a
		/// 16-bit value.
		/// </summary>
		public static void __parse_MS2C_TakeInBabyDogOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int64 m_babyDogID = os.ReadLong();
			protocol.PtCntUserDogInfo m_userdog;
			METHODS.PtCntUserDogInfo_Read(os, out m_userdog);
			System.String m_onceHasDogBreeds = os.ReadString();
			System.Int16 m_C_HasDogTitle = os.ReadShort();

			receiver.On_MS2C_TakeInBabyDogOK(m_babyDogID,m_userdog,m_onceHasDogBreeds,m_C_HasDogTitle,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3370 to request 3305, which echoes all four request fields after the
		/// error record.
		/// </summary>
		public static void __parse_LS2C_DogMedicineAbortionFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_myuserdogid = os.ReadInt();
			System.Int32 m_targetuserid = os.ReadInt();
			System.Int32 m_targetuserdogid = os.ReadInt();
			System.Int32 m_medicinegoodsid = os.ReadInt();

			receiver.On_LS2C_DogMedicineAbortionFail(m_errinfo,m_myuserdogid,m_targetuserid,m_targetuserdogid,m_medicinegoodsid,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3371, which has the same four fields as 3370 without the error
		/// record.
		/// </summary>
		public static void __parse_LS2C_DogMedicineAbortionOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_myuserdogid = os.ReadInt();
			System.Int32 m_targetuserid = os.ReadInt();
			System.Int32 m_targetuserdogid = os.ReadInt();
			System.Int32 m_medicinegoodsid = os.ReadInt();

			receiver.On_LS2C_DogMedicineAbortionOK(m_myuserdogid,m_targetuserid,m_targetuserdogid,m_medicinegoodsid,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3372 to request 3307. The list is read whatever value the preceding
		/// byte holds.
		/// </summary>
		public static void __parse_MS2C_GetBabyDogResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Byte m_hasbabydog = os.ReadByte();
			protocol.PtUserBabyDogList m_babydoglist;
			METHODS.PtUserBabyDogList_Read(os, out m_babydoglist);

			receiver.On_MS2C_GetBabyDogResult(m_hasbabydog,m_babydoglist,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3373 to request 3308, with the error record followed by the 64-bit
		/// id.
		/// </summary>
		public static void __parse_MS2C_TakeInDogSoulFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int64 m_babyDogID = os.ReadLong();

			receiver.On_MS2C_TakeInDogSoulFail(m_errinfo,m_babyDogID,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3374, which has the echoed 64-bit id followed by an int.
		/// </summary>
		public static void __parse_MS2C_TakeInDogSoulOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int64 m_babyDogID = os.ReadLong();
			System.Int32 m_addDogSoul = os.ReadInt();

			receiver.On_MS2C_TakeInDogSoulOK(m_babyDogID,m_addDogSoul,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3375 to request 3309, which echoes the exchange code string.
		/// </summary>
		public static void __parse_MS2C_ExchangeDogSoulFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.String m_exchangeCode = os.ReadString();

			receiver.On_MS2C_ExchangeDogSoulFail(m_errinfo,m_exchangeCode,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3376, which has the code string followed by an int.
		/// </summary>
		public static void __parse_MS2C_ExchangeDogSoulOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.String m_exchangeCode = os.ReadString();
			System.Int32 m_addDogSoul = os.ReadInt();

			receiver.On_MS2C_ExchangeDogSoulOK(m_exchangeCode,m_addDogSoul,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3377 to request 3310. It echoes the code and the card flag in their
		/// request order.
		/// </summary>
		public static void __parse_MS2C_ExchangeBabyDogFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.String m_exchangeCode = os.ReadString();
			System.Byte m_canUseHgdtCard = os.ReadByte();

			receiver.On_MS2C_ExchangeBabyDogFail(m_errinfo,m_exchangeCode,m_canUseHgdtCard,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3378. Two card ints follow the echoed code and flag, and then come a
		/// dog record, a string and a 16-bit value.
		/// </summary>
		public static void __parse_MS2C_ExchangeBabyDogOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.String m_exchangeCode = os.ReadString();
			System.Byte m_canUseHgdtCard = os.ReadByte();
			System.Int32 m_usedHgdtCardID = os.ReadInt();
			System.Int32 m_usedHgdtCardNum = os.ReadInt();
			protocol.PtCntUserDogInfo m_userdog;
			METHODS.PtCntUserDogInfo_Read(os, out m_userdog);
			System.String m_onceHasDogBreeds = os.ReadString();
			System.Int16 m_C_HasDogTitle = os.ReadShort();

			receiver.On_MS2C_ExchangeBabyDogOK(m_exchangeCode,m_canUseHgdtCard,m_usedHgdtCardID,m_usedHgdtCardNum,m_userdog,m_onceHasDogBreeds,m_C_HasDogTitle,sessionID);
			return;
		}

        /// <summary>
        /// Returns false for an unrecognised message number without reading past the two-byte
        /// header; recognised messages are dispatched to the receiver.
        /// </summary>
        public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            // The stream reads the array from its start, so the array must begin at the message
            // number, with no length prefix.
            VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
            Int16 msgNO = 0;

            // Only this header is read here, and the rest of the stream is left for the chosen
            // __parse_ method.
            msgNO = os.ReadShort();
            switch (msgNO)
            {
                // 3350 to 3378 are the replies; the requests 3300 to 3310 are built in SendCallback.
                case 3350:
                    __parse_LS2C_DogMakeProposalFail(receiver, os, sessionID);
                    // True means the message was dispatched; nothing here checks that the payload
                    // was fully consumed. For example, the header 3351 leads to three int reads
                    // and a call to On_LS2C_DogMakeProposalOK.
                    return true;
                case 3351:
                    __parse_LS2C_DogMakeProposalOK(receiver, os, sessionID);
                    return true;
                case 3352:
                    __parse_LS2C_AuditMakeProposalFail(receiver, os, sessionID);
                    return true;
                case 3353:
                    __parse_LS2C_AuditMakeProposalOK(receiver, os, sessionID);
                    return true;
                case 3354:
                    __parse_LS2C_NotifyDogMarried(receiver, os, sessionID);
                    return true;
                case 3355:
                    __parse_LS2C_GetMateInfoFail(receiver, os, sessionID);
                    return true;
                case 3356:
                    __parse_LS2C_GetMateInfoOK(receiver, os, sessionID);
                    return true;
                case 3357:
                    __parse_LS2C_GetOthersDogInfoFail(receiver, os, sessionID);
                    return true;
                case 3358:
                    __parse_LS2C_GetOthersDogInfoOK(receiver, os, sessionID);
                    return true;
                case 3359:
                    __parse_LS2C_DogBreakMarriageFail(receiver, os, sessionID);
                    return true;
                case 3360:
                    __parse_LS2C_NotifyDogBreakMarriage(receiver, os, sessionID);
                    return true;
                case 3361:
                    __parse_LS2C_DogBreakMarriageOK(receiver, os, sessionID);
                    return true;
                case 3362:
                    __parse_LS2C_NotifyDogCopulation(receiver, os, sessionID);
                    return true;
                case 3363:
                    __parse_LS2C_DogCopulationOK(receiver, os, sessionID);
                    return true;
                case 3364:
                    __parse_LS2C_DogCopulationFail(receiver, os, sessionID);
                    return true;
                case 3365:
                    __parse_LS2C_NotifyDogAbortion(receiver, os, sessionID);
                    return true;
                case 3366:
                    __parse_LS2C_NotifyDogChildBirth(receiver, os, sessionID);
                    return true;
                case 3367:
                    __parse_MS2C_NotifyBabyDogMiss(receiver, os, sessionID);
                    return true;
                case 3368:
                    __parse_MS2C_TakeInBabyDogFail(receiver, os, sessionID);
                    return true;
                case 3369:
                    __parse_MS2C_TakeInBabyDogOK(receiver, os, sessionID);
                    return true;
                case 3370:
                    __parse_LS2C_DogMedicineAbortionFail(receiver, os, sessionID);
                    return true;
                case 3371:
                    __parse_LS2C_DogMedicineAbortionOK(receiver, os, sessionID);
                    return true;
                case 3372:
                    __parse_MS2C_GetBabyDogResult(receiver, os, sessionID);
                    return true;
                case 3373:
                    __parse_MS2C_TakeInDogSoulFail(receiver, os, sessionID);
                    return true;
                case 3374:
                    __parse_MS2C_TakeInDogSoulOK(receiver, os, sessionID);
                    return true;
                case 3375:
                    __parse_MS2C_ExchangeDogSoulFail(receiver, os, sessionID);
                    return true;
                case 3376:
                    __parse_MS2C_ExchangeDogSoulOK(receiver, os, sessionID);
                    return true;
                case 3377:
                    __parse_MS2C_ExchangeBabyDogFail(receiver, os, sessionID);
                    return true;
                case 3378:
                    __parse_MS2C_ExchangeBabyDogOK(receiver, os, sessionID);
                    return true;

                default:
                    // The receiver is never called for an unknown number.
                    return false;
            }
        }
    }
}
