/*
 * Decodes the five replies of the game-log service and hands each one's fields to an
 * IReceiveRequest, together with the session ID the caller passed in. Parse reads the short
 * message number at the front of the byte array and calls the matching __parse_ method. That
 * method keeps reading from the same OutStream, so it starts exactly where the header read
 * stopped. Each body is read field by field in the order the sender wrote it, using OutStream
 * primitives for bytes and the METHODS codecs for enums and records. The only return value is
 * Parse's flag; all decoded data reaches the program through the receiver.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.GameLogProto.ClientRequest
{
    public sealed class ReceiveRequest
    {
        public ReceiveRequest()
        {
        }

		public static void __parse_BS2C_GetMyGameLogListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Order matters: log type, page number, total pages, then the log list. Reading any
			// field out of turn shifts every later read.
			protocol.EnumGameLogType m_logtype;
			METHODS.EnumGameLogType_Read(os, out m_logtype);
			System.Byte m_pageno = os.ReadByte();
			System.Byte m_totalpage = os.ReadByte();
			protocol.PtCntUserGameLogList m_gameloglist;
			METHODS.PtCntUserGameLogList_Read(os, out m_gameloglist);

			receiver.On_BS2C_GetMyGameLogListOK(m_logtype,m_pageno,m_totalpage,m_gameloglist,sessionID);
			return;
		}

		public static void __parse_BS2C_GetMyGameLogListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// A failure reply opens with the error key/value pair. It then carries the same log
			// type and page number fields that request 3100 carries.
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			protocol.EnumGameLogType m_logtype;
			METHODS.EnumGameLogType_Read(os, out m_logtype);
			System.Byte m_pageno = os.ReadByte();

			receiver.On_BS2C_GetMyGameLogListFail(m_errinfo,m_logtype,m_pageno,sessionID);
			return;
		}

		public static void __parse_BS2C_GetMyMakeProposalGameLogOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtCntUserGameLogInfo m_gamelog;
			METHODS.PtCntUserGameLogInfo_Read(os, out m_gamelog);

			receiver.On_BS2C_GetMyMakeProposalGameLogOK(m_gamelog,sessionID);
			return;
		}

		public static void __parse_BS2C_GetMyMakeProposalGameLogFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);

			receiver.On_BS2C_GetMyMakeProposalGameLogFail(m_errinfo,sessionID);
			return;
		}

		public static void __parse_BS2C_HasAddOneGameLog(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtCntUserGameLogInfo m_gamelog;
			METHODS.PtCntUserGameLogInfo_Read(os, out m_gamelog);

			receiver.On_BS2C_HasAddOneGameLog(m_gamelog,sessionID);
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

            // Reading the number moves the stream to the body, which is where every __parse_
            // method expects to begin.
            msgNO = os.ReadShort();
            switch (msgNO)
            {
                // 3150 to 3154 are the replies; the request 3100 is built in SendCallback.
                case 3150:
                    __parse_BS2C_GetMyGameLogListOK(receiver, os, sessionID);
                    return true;
                case 3151:
                    __parse_BS2C_GetMyGameLogListFail(receiver, os, sessionID);
                    return true;
                case 3152:
                    __parse_BS2C_GetMyMakeProposalGameLogOK(receiver, os, sessionID);
                    return true;
                case 3153:
                    __parse_BS2C_GetMyMakeProposalGameLogFail(receiver, os, sessionID);
                    return true;
                case 3154:
                    __parse_BS2C_HasAddOneGameLog(receiver, os, sessionID);
                    return true;

                default:
                    return false;
            }
        }
    }
}
