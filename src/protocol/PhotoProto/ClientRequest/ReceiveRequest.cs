/*
 * Decodes incoming photo upload and download messages and hands each one to an IReceiveRequest
 * receiver. Parse reads the two-byte message number from an OutStream over the raw bytes and calls
 * one __parse_ method, which reads the payload in a fixed order and forwards it with the sessionID
 * to the receiver's matching On_ method. Failure messages start with a PtKeyValueInfo error record
 * and then echo the identifying fields.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.PhotoProto.ClientRequest
{
    /// <summary>
    /// The class holds no instance state, and decoding runs only through its static methods.
    /// </summary>
    public sealed class ReceiveRequest
    {
        public ReceiveRequest()
        {
        }

		/// <summary>
		/// This handles reply 3450, which echoes the photo type byte, the dog id and the declared
		/// size after the error record.
		/// </summary>
		public static void __parse_LS2C_ApplyUploadPhotoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Byte m_phototype = os.ReadByte();
			System.Int32 m_userdogid = os.ReadInt();
			System.Int32 m_photosize = os.ReadInt();

			receiver.On_LS2C_ApplyUploadPhotoFail(m_errinfo,m_phototype,m_userdogid,m_photosize,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3451, which echoes the same three fields and appends a verficode
		/// string.
		/// </summary>
		public static void __parse_LS2C_ApplyUploadPhotoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Byte m_phototype = os.ReadByte();
			System.Int32 m_userdogid = os.ReadInt();
			System.Int32 m_photosize = os.ReadInt();
			System.String m_verficode = os.ReadString();

			receiver.On_LS2C_ApplyUploadPhotoOK(m_phototype,m_userdogid,m_photosize,m_verficode,sessionID);
			return;
		}

		/// <summary>
		/// This handles message 3452, which returns the photo type, the dog id and a photourl
		/// string.
		/// </summary>
		public static void __parse_US2C_UploadPhotoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Byte m_phototype = os.ReadByte();
			System.Int32 m_userdogid = os.ReadInt();
			System.String m_photourl = os.ReadString();

			receiver.On_US2C_UploadPhotoOK(m_phototype,m_userdogid,m_photourl,sessionID);
			return;
		}

		/// <summary>
		/// This handles message 3453, which carries only the error record and a verficode string.
		/// </summary>
		public static void __parse_US2C_UploadPhotoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.String m_verficode = os.ReadString();

			receiver.On_US2C_UploadPhotoFail(m_errinfo,m_verficode,sessionID);
			return;
		}

		/// <summary>
		/// This handles message 3454. The type byte sits between the two ints, so reading the ids
		/// back to back would misalign the fields.
		/// </summary>
		public static void __parse_US2C_DownloadPhotoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int32 m_targetuserid = os.ReadInt();
			System.Byte m_phototype = os.ReadByte();
			System.Int32 m_targetuserdogid = os.ReadInt();
			System.String m_photourl = os.ReadString();

			receiver.On_US2C_DownloadPhotoFail(m_errinfo,m_targetuserid,m_phototype,m_targetuserdogid,m_photourl,sessionID);
			return;
		}

		/// <summary>
		/// This handles message 3455. The two one-byte fields orderid and isdownloadover come
		/// before the photo bytes, which are read last as a PtByteList.
		/// </summary>
		public static void __parse_US2C_DownloadPhotoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int32 m_targetuserid = os.ReadInt();
			System.Byte m_phototype = os.ReadByte();
			System.Int32 m_targetuserdogid = os.ReadInt();
			System.String m_photourl = os.ReadString();
			System.Byte m_orderid = os.ReadByte();
			System.Byte m_isdownloadover = os.ReadByte();
			protocol.PtByteList m_photodata;
			METHODS.PtByteList_Read(os, out m_photodata);

			receiver.On_US2C_DownloadPhotoOK(m_targetuserid,m_phototype,m_targetuserdogid,m_photourl,m_orderid,m_isdownloadover,m_photodata,sessionID);
			return;
		}

		/// <summary>
		/// This handles message 3456, whose whole payload is one string.
		/// </summary>
		public static void __parse_US2C_GenWebUploadPhotoVerifyCodeResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.String m_verifycode = os.ReadString();

			receiver.On_US2C_GenWebUploadPhotoVerifyCodeResult(m_verifycode,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3457. It carries a photofile string where the apply replies carry a
		/// size.
		/// </summary>
		public static void __parse_LS2C_WebUploadPhotoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Byte m_phototype = os.ReadByte();
			System.Int32 m_userdogid = os.ReadInt();
			System.String m_photofile = os.ReadString();

			receiver.On_LS2C_WebUploadPhotoFail(m_errinfo,m_phototype,m_userdogid,m_photofile,sessionID);
			return;
		}

		/// <summary>
		/// This handles reply 3458, which has the same three fields as 3457 without the error
		/// record.
		/// </summary>
		public static void __parse_LS2C_WebUploadPhotoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Byte m_phototype = os.ReadByte();
			System.Int32 m_userdogid = os.ReadInt();
			System.String m_photofile = os.ReadString();

			receiver.On_LS2C_WebUploadPhotoOK(m_phototype,m_userdogid,m_photofile,sessionID);
			return;
		}

        /// <summary>
        /// Returns false for an unrecognised message number without reading past the two-byte
        /// header; recognised messages are dispatched to the receiver.
        /// </summary>
        public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            // The array must start at the message number; the header is read first and the payload
            // is left to the chosen method.
            VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
            Int16 msgNO = 0;

            msgNO = os.ReadShort();
            switch (msgNO)
            {
                // 3450 to 3458 are the replies; the request 3400 is built in SendCallback.
                case 3450:
                    __parse_LS2C_ApplyUploadPhotoFail(receiver, os, sessionID);
                    // True only means the message was dispatched. No check confirms that the
                    // payload was read to its end.
                    return true;
                case 3451:
                    __parse_LS2C_ApplyUploadPhotoOK(receiver, os, sessionID);
                    return true;
                case 3452:
                    __parse_US2C_UploadPhotoOK(receiver, os, sessionID);
                    return true;
                case 3453:
                    __parse_US2C_UploadPhotoFail(receiver, os, sessionID);
                    return true;
                case 3454:
                    __parse_US2C_DownloadPhotoFail(receiver, os, sessionID);
                    return true;
                case 3455:
                    __parse_US2C_DownloadPhotoOK(receiver, os, sessionID);
                    return true;
                case 3456:
                    __parse_US2C_GenWebUploadPhotoVerifyCodeResult(receiver, os, sessionID);
                    return true;
                case 3457:
                    __parse_LS2C_WebUploadPhotoFail(receiver, os, sessionID);
                    return true;
                case 3458:
                    __parse_LS2C_WebUploadPhotoOK(receiver, os, sessionID);
                    return true;

                default:
                    // An unknown number returns false without calling the receiver.
                    return false;
            }
        }
    }
}
