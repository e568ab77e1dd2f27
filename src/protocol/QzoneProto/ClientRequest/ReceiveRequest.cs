/*
 * Turns a received byte buffer into a call on an IReceiveRequest. Parse reads the message number
 * and picks one __parse_ method. That method reads the message's fields from the same OutStream in
 * a fixed order and passes them, with the untouched sessionID, to the matching On_ method. The
 * stream position is shared: each read starts where the previous one ended, so reordering reads
 * inside a __parse_ method shifts every later field. Nothing is checked after the last field, so
 * trailing bytes are ignored and Parse still returns true.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.QzoneProto.ClientRequest
{
    /// <summary>
    /// All parsing members are static, so no instance is needed to parse, and the constructor does
    /// nothing.
    /// </summary>
    public sealed class ReceiveRequest
    {
        public ReceiveRequest()
        {
        }

		/// <summary>
		/// Reads the callfor string and then a PtKeyValueInfo. Messages 3651 to 3653 use exactly
		/// this layout and differ only in which receiver method gets the values.
		/// </summary>
		public static void __parse_BS2C_QzoneCheckLoginResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.String m_callfor = os.ReadString();
			protocol.PtKeyValueInfo m_result;
			// METHODS.PtKeyValueInfo_Read consumes the struct's bytes from os, so any read after
			// it starts past the struct.
			METHODS.PtKeyValueInfo_Read(os, out m_result);

			receiver.On_BS2C_QzoneCheckLoginResult(m_callfor,m_result,sessionID);
			return;
		}

		public static void __parse_BS2C_QzoneGetInfoResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.String m_callfor = os.ReadString();
			protocol.PtKeyValueInfo m_result;
			METHODS.PtKeyValueInfo_Read(os, out m_result);

			receiver.On_BS2C_QzoneGetInfoResult(m_callfor,m_result,sessionID);
			return;
		}

		public static void __parse_BS2C_QzoneGetMultiInfoResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.String m_callfor = os.ReadString();
			protocol.PtKeyValueInfo m_result;
			METHODS.PtKeyValueInfo_Read(os, out m_result);

			receiver.On_BS2C_QzoneGetMultiInfoResult(m_callfor,m_result,sessionID);
			return;
		}

		public static void __parse_BS2C_QzoneGetAppFriendsResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.String m_callfor = os.ReadString();
			protocol.PtKeyValueInfo m_result;
			METHODS.PtKeyValueInfo_Read(os, out m_result);

			receiver.On_BS2C_QzoneGetAppFriendsResult(m_callfor,m_result,sessionID);
			return;
		}

		public static void __parse_BS2C_QzoneCheckIsFriendResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.String m_callfor = os.ReadString();
			// An fopenid string sits between callfor and the result, unlike 3650 to 3653, so
			// reading the result first would misalign both.
			System.String m_fopenid = os.ReadString();
			protocol.PtKeyValueInfo m_result;
			METHODS.PtKeyValueInfo_Read(os, out m_result);

			receiver.On_BS2C_QzoneCheckIsFriendResult(m_callfor,m_fopenid,m_result,sessionID);
			return;
		}

		/// <summary>
		/// Here the result comes first and two strings follow it, the reverse of the BS2C replies
		/// above.
		/// </summary>
		public static void __parse_DS2C_QzoneIsFriendResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_result;
			METHODS.PtKeyValueInfo_Read(os, out m_result);
			System.String m_token = os.ReadString();
			System.String m_uri = os.ReadString();

			receiver.On_DS2C_QzoneIsFriendResult(m_result,m_token,m_uri,sessionID);
			return;
		}

		/// <summary>
		/// Failure layout: error info first, then the mall id, goods id and count as ints. Message
		/// 3659 uses exactly this layout.
		/// </summary>
		public static void __parse_LS2C_QzoneBuyGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_mallid = os.ReadInt();
			System.Int32 m_goodsid = os.ReadInt();
			System.Int32 m_buynum = os.ReadInt();

			receiver.On_LS2C_QzoneBuyGoodsFail(m_errinfo,m_mallid,m_goodsid,m_buynum,sessionID);
			return;
		}

		/// <summary>
		/// Success layout: the three ints first, then the result, then the token and url_params
		/// strings. Message 3660 shares it, and mixing it up with the failure layout would misread
		/// every field.
		/// </summary>
		public static void __parse_LS2C_QzoneBuyGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_mallid = os.ReadInt();
			System.Int32 m_goodsid = os.ReadInt();
			System.Int32 m_buynum = os.ReadInt();
			protocol.PtKeyValueInfo m_result;
			METHODS.PtKeyValueInfo_Read(os, out m_result);
			System.String m_token = os.ReadString();
			System.String m_url_params = os.ReadString();

			receiver.On_LS2C_QzoneBuyGoodsOK(m_mallid,m_goodsid,m_buynum,m_result,m_token,m_url_params,sessionID);
			return;
		}

		public static void __parse_BS2C_DorsatixGetTokenResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.String m_callfor = os.ReadString();
			System.String m_facebookUid = os.ReadString();
			protocol.PtKeyValueInfo m_result;
			METHODS.PtKeyValueInfo_Read(os, out m_result);
			// The token here is read with ReadInt into an Int32, while 3655, 3657, 3660 and 3661
			// read their tokens with ReadString.
			System.Int32 m_token = os.ReadInt();

			receiver.On_BS2C_DorsatixGetTokenResult(m_callfor,m_facebookUid,m_result,m_token,sessionID);
			return;
		}

		public static void __parse_LS2C_QzoneBuyGoodsApplyFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_mallid = os.ReadInt();
			System.Int32 m_goodsid = os.ReadInt();
			System.Int32 m_buynum = os.ReadInt();

			receiver.On_LS2C_QzoneBuyGoodsApplyFail(m_errinfo,m_mallid,m_goodsid,m_buynum,sessionID);
			return;
		}

		public static void __parse_LS2C_QzoneBuyGoodsApplyOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_mallid = os.ReadInt();
			System.Int32 m_goodsid = os.ReadInt();
			System.Int32 m_buynum = os.ReadInt();
			protocol.PtKeyValueInfo m_result;
			METHODS.PtKeyValueInfo_Read(os, out m_result);
			System.String m_token = os.ReadString();
			System.String m_url_params = os.ReadString();

			receiver.On_LS2C_QzoneBuyGoodsApplyOK(m_mallid,m_goodsid,m_buynum,m_result,m_token,m_url_params,sessionID);
			return;
		}

		/// <summary>
		/// Carries no PtKeyValueInfo: three strings come first, then the amt, goodsid and buynum
		/// ints.
		/// </summary>
		public static void __parse_LS2C_NotifyQzoneBuyGoodsDeliver(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.String m_token = os.ReadString();
			System.String m_billno = os.ReadString();
			System.String m_payitem = os.ReadString();
			System.Int32 m_amt = os.ReadInt();
			System.Int32 m_goodsid = os.ReadInt();
			System.Int32 m_buynum = os.ReadInt();

			receiver.On_LS2C_NotifyQzoneBuyGoodsDeliver(m_token,m_billno,m_payitem,m_amt,m_goodsid,m_buynum,sessionID);
			return;
		}

        /// <summary>
        /// Returns false for an unrecognised message number without reading past the two-byte
        /// header; recognised messages are dispatched to the receiver.
        /// </summary>
        public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            // A new OutStream is built on every call, so no read position carries over from one
            // message to the next.
            VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
            Int16 msgNO = 0;

            // Example: a buffer starting with 3657 goes to __parse_LS2C_QzoneBuyGoodsOK. It reads
            // mallid, goodsid, buynum, the result, token and url_params, calls
            // On_LS2C_QzoneBuyGoodsOK, and Parse returns true. A buffer starting with 3662 reaches
            // default and returns false without calling the receiver.
            msgNO = os.ReadShort();
            switch (msgNO)
            {
                // 3650 to 3661 are the replies; the client sends no request of this service.
                case 3650:
                    __parse_BS2C_QzoneCheckLoginResult(receiver, os, sessionID);
                    // True only means the number was recognised and the fields were handed to the
                    // receiver. It says nothing about what the receiver did with them.
                    return true;
                case 3651:
                    __parse_BS2C_QzoneGetInfoResult(receiver, os, sessionID);
                    return true;
                case 3652:
                    __parse_BS2C_QzoneGetMultiInfoResult(receiver, os, sessionID);
                    return true;
                case 3653:
                    __parse_BS2C_QzoneGetAppFriendsResult(receiver, os, sessionID);
                    return true;
                case 3654:
                    __parse_BS2C_QzoneCheckIsFriendResult(receiver, os, sessionID);
                    return true;
                case 3655:
                    __parse_DS2C_QzoneIsFriendResult(receiver, os, sessionID);
                    return true;
                case 3656:
                    __parse_LS2C_QzoneBuyGoodsFail(receiver, os, sessionID);
                    return true;
                case 3657:
                    __parse_LS2C_QzoneBuyGoodsOK(receiver, os, sessionID);
                    return true;
                case 3658:
                    __parse_BS2C_DorsatixGetTokenResult(receiver, os, sessionID);
                    return true;
                case 3659:
                    __parse_LS2C_QzoneBuyGoodsApplyFail(receiver, os, sessionID);
                    return true;
                case 3660:
                    __parse_LS2C_QzoneBuyGoodsApplyOK(receiver, os, sessionID);
                    return true;
                case 3661:
                    __parse_LS2C_NotifyQzoneBuyGoodsDeliver(receiver, os, sessionID);
                    return true;

                default:
                    return false;
            }
        }
    }
}
