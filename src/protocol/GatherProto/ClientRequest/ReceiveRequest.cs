/*
 * Decodes the fourteen replies of the gather service, numbered 3250 to 3263, and passes each one's
 * fields to an IReceiveRequest with the caller's session ID. Parse reads the leading short message
 * number and calls the matching __parse_ method, which continues on the same OutStream from just
 * after the header. The replies come in Fail/OK pairs. Each Fail body opens with a PtKeyValueInfo
 * error pair, followed by identifying fields such as the dog ID or the garbage position.
 * Byte-sized fields such as flags, health and obedience reach the receiver as raw bytes, with no
 * conversion.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.GatherProto.ClientRequest
{
    public sealed class ReceiveRequest
    {
        public ReceiveRequest()
        {
        }

		/// <summary>
		/// After the error pair come the dog ID, region ID, capture tool ID and cash flag. These
		/// are the same four fields, in the same order, that open the OK reply 3251.
		/// </summary>
		public static void __parse_LS2C_CollectSmallAnimalInParkFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_userdogid = os.ReadInt();
			System.Int32 m_regionID = os.ReadInt();
			System.Int32 m_captureToolID = os.ReadInt();
			// The cash flag stays a raw byte here; no conversion to bool happens before the
			// receiver gets it.
			System.Byte m_canUseCash = os.ReadByte();

			receiver.On_LS2C_CollectSmallAnimalInParkFail(m_errinfo,m_userdogid,m_regionID,m_captureToolID,m_canUseCash,sessionID);
			return;
		}

		/// <summary>
		/// The first four reads match the Fail body. The consumed cash, consumed bones and gathered
		/// item ID follow, all read as ints.
		/// </summary>
		public static void __parse_LS2C_CollectSmallAnimalInParkOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_userdogid = os.ReadInt();
			System.Int32 m_regionID = os.ReadInt();
			System.Int32 m_captureToolID = os.ReadInt();
			System.Byte m_canUseCash = os.ReadByte();
			System.Int32 m_consumedCash = os.ReadInt();
			System.Int32 m_consumedbones = os.ReadInt();
			System.Int32 m_gatherItemID = os.ReadInt();

			receiver.On_LS2C_CollectSmallAnimalInParkOK(m_userdogid,m_regionID,m_captureToolID,m_canUseCash,m_consumedCash,m_consumedbones,m_gatherItemID,sessionID);
			return;
		}

		public static void __parse_LS2C_GetSmallAnimalAppearInHomeFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);

			receiver.On_LS2C_GetSmallAnimalAppearInHomeFail(m_errinfo,sessionID);
			return;
		}

		/// <summary>
		/// The whole body is a single int, the item ID, with no error pair in front of it.
		/// </summary>
		public static void __parse_LS2C_GetSmallAnimalAppearInHomeOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_gatherItemID = os.ReadInt();

			receiver.On_LS2C_GetSmallAnimalAppearInHomeOK(m_gatherItemID,sessionID);
			return;
		}

		public static void __parse_LS2C_CaptureSmallAnimalInHomeFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_userdogid = os.ReadInt();
			System.Int32 m_gatherItemID = os.ReadInt();

			receiver.On_LS2C_CaptureSmallAnimalInHomeFail(m_errinfo,m_userdogid,m_gatherItemID,sessionID);
			return;
		}

		/// <summary>
		/// Three ints are read first. The drop list comes last and is read by
		/// PtCntUserGoodsList_Read.
		/// </summary>
		public static void __parse_LS2C_CaptureSmallAnimalInHomeOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_userdogid = os.ReadInt();
			System.Int32 m_gatherItemID = os.ReadInt();
			System.Int32 m_awardgold = os.ReadInt();
			protocol.PtCntUserGoodsList m_dropgoodslist;
			METHODS.PtCntUserGoodsList_Read(os, out m_dropgoodslist);

			receiver.On_LS2C_CaptureSmallAnimalInHomeOK(m_userdogid,m_gatherItemID,m_awardgold,m_dropgoodslist,sessionID);
			return;
		}

		public static void __parse_LS2C_GetGarbageCleanTimeFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);

			receiver.On_LS2C_GetGarbageCleanTimeFail(m_errinfo,sessionID);
			return;
		}

		/// <summary>
		/// The whole body is one list. PtKeyValueList_Read takes a ushort count and then that many
		/// key/value string pairs; a count of zero yields an empty list.
		/// </summary>
		public static void __parse_LS2C_GetGarbageCleanTimeOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueList m_garbageCleanTimeList;
			METHODS.PtKeyValueList_Read(os, out m_garbageCleanTimeList);

			receiver.On_LS2C_GetGarbageCleanTimeOK(m_garbageCleanTimeList,sessionID);
			return;
		}

		/// <summary>
		/// Besides the error pair, this body carries the position byte, the goods ID int and the
		/// goods unique-ID string. The OK reply has no unique ID but adds a time string and two
		/// award ints.
		/// </summary>
		public static void __parse_LS2C_CleanGarbageFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Byte m_garbagePos = os.ReadByte();
			System.Int32 m_cleangoodsid = os.ReadInt();
			System.String m_cleangoodsuniqueid = os.ReadString();

			receiver.On_LS2C_CleanGarbageFail(m_errinfo,m_garbagePos,m_cleangoodsid,m_cleangoodsuniqueid,sessionID);
			return;
		}

		public static void __parse_LS2C_CleanGarbageOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Byte m_garbagePos = os.ReadByte();
			System.Int32 m_cleangoodsid = os.ReadInt();
			// The clean time arrives as a string and is passed on unparsed.
			System.String m_cleanTime = os.ReadString();
			System.Int32 m_awardgold = os.ReadInt();
			System.Int32 m_awardexp = os.ReadInt();

			receiver.On_LS2C_CleanGarbageOK(m_garbagePos,m_cleangoodsid,m_cleanTime,m_awardgold,m_awardexp,sessionID);
			return;
		}

		/// <summary>
		/// The dog ID is read before the position byte, the same order used by the OK reply 3261.
		/// </summary>
		public static void __parse_LS2C_DogFlipGarbageFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_userdogid = os.ReadInt();
			System.Byte m_garbagePos = os.ReadByte();

			receiver.On_LS2C_DogFlipGarbageFail(m_errinfo,m_userdogid,m_garbagePos,sessionID);
			return;
		}

		public static void __parse_LS2C_DogFlipGarbageOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_userdogid = os.ReadInt();
			System.Byte m_garbagePos = os.ReadByte();
			// Both health values are single bytes, so each lies in 0 to 255.
			System.Byte m_ducedHealth = os.ReadByte();
			System.Byte m_currHealth = os.ReadByte();

			receiver.On_LS2C_DogFlipGarbageOK(m_userdogid,m_garbagePos,m_ducedHealth,m_currHealth,sessionID);
			return;
		}

		/// <summary>
		/// Same layout as the Fail reply 3260: error pair, dog ID, position byte.
		/// </summary>
		public static void __parse_LS2C_CurbDogFlipGarbageFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_userdogid = os.ReadInt();
			System.Byte m_garbagePos = os.ReadByte();

			receiver.On_LS2C_CurbDogFlipGarbageFail(m_errinfo,m_userdogid,m_garbagePos,sessionID);
			return;
		}

		public static void __parse_LS2C_CurbDogFlipGarbageOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_userdogid = os.ReadInt();
			System.Byte m_garbagePos = os.ReadByte();
			// The obedience added and the current obedience are bytes, read in that order.
			System.Byte m_addedObedience = os.ReadByte();
			System.Byte m_currObedience = os.ReadByte();

			receiver.On_LS2C_CurbDogFlipGarbageOK(m_userdogid,m_garbagePos,m_addedObedience,m_currObedience,sessionID);
			return;
		}

        /// <summary>
        /// Returns false for an unrecognised message number without reading past the two-byte
        /// header; recognised messages are dispatched to the receiver.
        /// </summary>
        public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
            Int16 msgNO = 0;

            // The message number is read once. Every case then hands over the stream already
            // positioned at the first body field.
            msgNO = os.ReadShort();
            switch (msgNO)
            {
                // 3250 to 3263 are the replies; the client sends no request of this service.
                case 3250:
                    __parse_LS2C_CollectSmallAnimalInParkFail(receiver, os, sessionID);
                    return true;
                case 3251:
                    __parse_LS2C_CollectSmallAnimalInParkOK(receiver, os, sessionID);
                    return true;
                case 3252:
                    __parse_LS2C_GetSmallAnimalAppearInHomeFail(receiver, os, sessionID);
                    return true;
                case 3253:
                    __parse_LS2C_GetSmallAnimalAppearInHomeOK(receiver, os, sessionID);
                    return true;
                case 3254:
                    __parse_LS2C_CaptureSmallAnimalInHomeFail(receiver, os, sessionID);
                    return true;
                case 3255:
                    __parse_LS2C_CaptureSmallAnimalInHomeOK(receiver, os, sessionID);
                    return true;
                case 3256:
                    __parse_LS2C_GetGarbageCleanTimeFail(receiver, os, sessionID);
                    return true;
                case 3257:
                    __parse_LS2C_GetGarbageCleanTimeOK(receiver, os, sessionID);
                    return true;
                case 3258:
                    __parse_LS2C_CleanGarbageFail(receiver, os, sessionID);
                    return true;
                case 3259:
                    __parse_LS2C_CleanGarbageOK(receiver, os, sessionID);
                    return true;
                case 3260:
                    __parse_LS2C_DogFlipGarbageFail(receiver, os, sessionID);
                    return true;
                case 3261:
                    __parse_LS2C_DogFlipGarbageOK(receiver, os, sessionID);
                    return true;
                case 3262:
                    __parse_LS2C_CurbDogFlipGarbageFail(receiver, os, sessionID);
                    return true;
                case 3263:
                    __parse_LS2C_CurbDogFlipGarbageOK(receiver, os, sessionID);
                    return true;

                default:
                    return false;
            }
        }
    }
}
