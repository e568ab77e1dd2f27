/*
 * Decodes incoming premier and rob messages and hands each one to an IReceiveRequest receiver.
 * Parse reads the two-byte message number from an OutStream over the raw bytes and dispatches to a
 * __parse_ method, which reads fields in a fixed order and calls the receiver's matching On_
 * method with the sessionID. Several payloads are composite records read through METHODS helpers,
 * so each later field's position depends on how much those helpers consume.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.PremierProto.ClientRequest
{
    /// <summary>
    /// The class holds no instance state, and all decoding is static.
    /// </summary>
    public sealed class ReceiveRequest
    {
        public ReceiveRequest()
        {
        }

		/// <summary>
		/// This handles reply 3550 to request 3500, with the error record followed by the echoed
		/// target user id.
		/// </summary>
		public static void __parse_LS2C_AskPremierFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_dstUserID = os.ReadInt();

			receiver.On_LS2C_AskPremierFail(m_errinfo,m_dstUserID,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3551. Three composite structures come before the 64-bit premierID, so
		/// the id can only be read after all three are consumed.
		/// </summary>
		public static void __parse_LS2C_AskPremierOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtIntList m_srcUserDogList;
			METHODS.PtIntList_Read(os, out m_srcUserDogList);
			protocol.PtCntUserRoleInfo m_dstUserRole;
			METHODS.PtCntUserRoleInfo_Read(os, out m_dstUserRole);
			protocol.PtCntUserDogList m_dstUserDogList;
			METHODS.PtCntUserDogList_Read(os, out m_dstUserDogList);
			System.Int64 m_premierID = os.ReadLong();

			receiver.On_LS2C_AskPremierOK(m_srcUserDogList,m_dstUserRole,m_dstUserDogList,m_premierID,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3552 to request 3501. It echoes the premierID and both outcome bytes
		/// after the error record.
		/// </summary>
		public static void __parse_FS2C_PremierOverFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int64 m_premierID = os.ReadLong();
			System.Byte m_premierResult = os.ReadByte();
			System.Byte m_fightEvaluate = os.ReadByte();

			receiver.On_FS2C_PremierOverFail(m_errinfo,m_premierID,m_premierResult,m_fightEvaluate,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3553. It echoes the three request fields and then reads a key-value
		/// list, three ints and a goods list, in that order.
		/// </summary>
		public static void __parse_LS2C_PremierOverOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int64 m_premierID = os.ReadLong();
			System.Byte m_premierResult = os.ReadByte();
			System.Byte m_fightEvaluate = os.ReadByte();
			protocol.PtIntKeyValueList m_awardmaturitylist;
			METHODS.PtIntKeyValueList_Read(os, out m_awardmaturitylist);
			System.Int32 m_awardgold = os.ReadInt();
			System.Int32 m_awardexp = os.ReadInt();
			System.Int32 m_changedpremiercup = os.ReadInt();
			protocol.PtCntUserGoodsList m_dropgoodslist;
			METHODS.PtCntUserGoodsList_Read(os, out m_dropgoodslist);

			receiver.On_LS2C_PremierOverOK(m_premierID,m_premierResult,m_fightEvaluate,m_awardmaturitylist,m_awardgold,m_awardexp,m_changedpremiercup,m_dropgoodslist,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3554 to request 3502, with the error record followed by the target
		/// user id.
		/// </summary>
		public static void __parse_LS2C_AskRobFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_dstUserID = os.ReadInt();

			receiver.On_LS2C_AskRobFail(m_errinfo,m_dstUserID,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3555. It has the same leading layout as 3551, with an int and a
		/// string appended after the premierID.
		/// </summary>
		public static void __parse_LS2C_AskRobOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtIntList m_srcUserDogList;
			METHODS.PtIntList_Read(os, out m_srcUserDogList);
			protocol.PtCntUserRoleInfo m_dstUserRole;
			METHODS.PtCntUserRoleInfo_Read(os, out m_dstUserRole);
			protocol.PtCntUserDogList m_dstUserDogList;
			METHODS.PtCntUserDogList_Read(os, out m_dstUserDogList);
			System.Int64 m_premierID = os.ReadLong();
			System.Int32 m_consumedGold = os.ReadInt();
			System.String m_protectEndTime = os.ReadString();

			receiver.On_LS2C_AskRobOK(m_srcUserDogList,m_dstUserRole,m_dstUserDogList,m_premierID,m_consumedGold,m_protectEndTime,sessionID);
			return;
		}

		/// <summary>
		/// This handles message 3556, which echoes the premierID and two outcome bytes and then
		/// adds one int.
		/// </summary>
		public static void __parse_LS2C_RobOverOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int64 m_premierID = os.ReadLong();
			System.Byte m_premierResult = os.ReadByte();
			System.Byte m_fightEvaluate = os.ReadByte();
			System.Int32 m_getGoldBag = os.ReadInt();

			receiver.On_LS2C_RobOverOK(m_premierID,m_premierResult,m_fightEvaluate,m_getGoldBag,sessionID);
			return;
		}

        /// <summary>
        /// Returns false for an unrecognised message number without reading past the two-byte
        /// header; recognised messages are dispatched to the receiver.
        /// </summary>
        public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            // The array must begin at the message number; only the header is read before dispatch.
            VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
            Int16 msgNO = 0;

            msgNO = os.ReadShort();
            switch (msgNO)
            {
                // 3550 to 3556 are the replies; the requests 3500 to 3502 are built in SendCallback.
                case 3550:
                    __parse_LS2C_AskPremierFail(receiver, os, sessionID);
                    // Returning true means the message was dispatched, not that every byte was
                    // consumed.
                    return true;
                case 3551:
                    __parse_LS2C_AskPremierOK(receiver, os, sessionID);
                    return true;
                case 3552:
                    __parse_FS2C_PremierOverFail(receiver, os, sessionID);
                    return true;
                case 3553:
                    __parse_LS2C_PremierOverOK(receiver, os, sessionID);
                    return true;
                case 3554:
                    __parse_LS2C_AskRobFail(receiver, os, sessionID);
                    return true;
                case 3555:
                    __parse_LS2C_AskRobOK(receiver, os, sessionID);
                    return true;
                case 3556:
                    __parse_LS2C_RobOverOK(receiver, os, sessionID);
                    return true;

                default:
                    // An unknown number returns false and the receiver is not called.
                    return false;
            }
        }
    }
}
