/*
 * Decodes rank-service replies and forwards them to an IReceiveRequest. Parse reads the message
 * number, then one __parse_ method reads that message's fields from the shared OutStream in a
 * fixed order and hands them, with sessionID, to the matching On_ method. Replies come in OK and
 * Fail pairs for three rank kinds. Game ranks are keyed by a short game id and a byte mode, user
 * ranks by an EnumUserRankType, and street-fight ranks by a raw byte. Bytes after the last field
 * read are ignored.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.RankProto.ClientRequest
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
		/// Page replies read the key, then pageno and pagetotal as ints, then the list. A reply
		/// with pageno 2 and pagetotal 5 passes both numbers on unchanged, since nothing here
		/// compares them.
		/// </summary>
		public static void __parse_RS2C_GetGameRankOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int16 m_gameID = os.ReadShort();
			System.Byte m_gameMode = os.ReadByte();
			System.Int32 m_pageno = os.ReadInt();
			System.Int32 m_pagetotal = os.ReadInt();
			protocol.PtGameRankList m_ranklist;
			METHODS.PtGameRankList_Read(os, out m_ranklist);

			receiver.On_RS2C_GetGameRankOK(m_gameID,m_gameMode,m_pageno,m_pagetotal,m_ranklist,sessionID);
			return;
		}

		/// <summary>
		/// Fail replies put the error info first and then echo the request key and pageno. Unlike
		/// the OK reply, no pagetotal is read.
		/// </summary>
		public static void __parse_RS2C_GetGameRankFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int16 m_gameID = os.ReadShort();
			System.Byte m_gameMode = os.ReadByte();
			System.Int32 m_pageno = os.ReadInt();

			receiver.On_RS2C_GetGameRankFail(m_errinfo,m_gameID,m_gameMode,m_pageno,sessionID);
			return;
		}

		/// <summary>
		/// Rank-number replies read the key, an int rank number, and then a single PtGameRankInfo
		/// entry rather than a list.
		/// </summary>
		public static void __parse_RS2C_GetMyGameRankNoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.Int16 m_gameID = os.ReadShort();
			System.Byte m_gameMode = os.ReadByte();
			System.Int32 m_myRankNo = os.ReadInt();
			protocol.PtGameRankInfo m_myRank;
			METHODS.PtGameRankInfo_Read(os, out m_myRank);

			receiver.On_RS2C_GetMyGameRankNoOK(m_gameID,m_gameMode,m_myRankNo,m_myRank,sessionID);
			return;
		}

		/// <summary>
		/// After the error, this reply echoes only gameID and gameMode, with no page or rank
		/// number.
		/// </summary>
		public static void __parse_RS2C_GetMyGameRankNoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Int16 m_gameID = os.ReadShort();
			System.Byte m_gameMode = os.ReadByte();

			receiver.On_RS2C_GetMyGameRankNoFail(m_errinfo,m_gameID,m_gameMode,sessionID);
			return;
		}

		public static void __parse_RS2C_GetUserRankOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.EnumUserRankType m_ranktype;
			// The rank type is read through METHODS.EnumUserRankType_Read rather than a plain
			// ReadByte, so its wire form is decided there and every user-rank reply depends on it.
			METHODS.EnumUserRankType_Read(os, out m_ranktype);
			System.Int32 m_pageno = os.ReadInt();
			System.Int32 m_pagetotal = os.ReadInt();
			protocol.PtUserRankList m_ranklist;
			METHODS.PtUserRankList_Read(os, out m_ranklist);

			receiver.On_RS2C_GetUserRankOK(m_ranktype,m_pageno,m_pagetotal,m_ranklist,sessionID);
			return;
		}

		public static void __parse_RS2C_GetUserRankFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Uses the same order as the other Fail replies: error first, then the echoed rank
			// type and pageno.
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			protocol.EnumUserRankType m_ranktype;
			METHODS.EnumUserRankType_Read(os, out m_ranktype);
			System.Int32 m_pageno = os.ReadInt();

			receiver.On_RS2C_GetUserRankFail(m_errinfo,m_ranktype,m_pageno,sessionID);
			return;
		}

		public static void __parse_RS2C_GetMyUserRankNoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.EnumUserRankType m_ranktype;
			METHODS.EnumUserRankType_Read(os, out m_ranktype);
			System.Int32 m_myRankNo = os.ReadInt();
			protocol.PtUserRankInfo m_myRank;
			METHODS.PtUserRankInfo_Read(os, out m_myRank);

			receiver.On_RS2C_GetMyUserRankNoOK(m_ranktype,m_myRankNo,m_myRank,sessionID);
			return;
		}

		public static void __parse_RS2C_GetMyUserRankNoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			protocol.EnumUserRankType m_ranktype;
			METHODS.EnumUserRankType_Read(os, out m_ranktype);

			receiver.On_RS2C_GetMyUserRankNoFail(m_errinfo,m_ranktype,sessionID);
			return;
		}

		public static void __parse_RS2C_GetStreetFightRankOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// The street-fight rank type is a raw Byte, not an enum, and is passed to the receiver
			// as such.
			System.Byte m_ranktype = os.ReadByte();
			System.Int32 m_pageno = os.ReadInt();
			System.Int32 m_pagetotal = os.ReadInt();
			protocol.PtStreetFightRankList m_ranklist;
			METHODS.PtStreetFightRankList_Read(os, out m_ranklist);

			receiver.On_RS2C_GetStreetFightRankOK(m_ranktype,m_pageno,m_pagetotal,m_ranklist,sessionID);
			return;
		}

		public static void __parse_RS2C_GetStreetFightRankFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Byte m_ranktype = os.ReadByte();
			System.Int32 m_pageno = os.ReadInt();

			receiver.On_RS2C_GetStreetFightRankFail(m_errinfo,m_ranktype,m_pageno,sessionID);
			return;
		}

		public static void __parse_RS2C_GetMyStreetFightRankNoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			// Follows the same shape as 3756: rank key, int rank number, then one
			// PtStreetFightRankInfo.
			System.Byte m_ranktype = os.ReadByte();
			System.Int32 m_myRankNo = os.ReadInt();
			protocol.PtStreetFightRankInfo m_myRank;
			METHODS.PtStreetFightRankInfo_Read(os, out m_myRank);

			receiver.On_RS2C_GetMyStreetFightRankNoOK(m_ranktype,m_myRankNo,m_myRank,sessionID);
			return;
		}

		/// <summary>
		/// This is the shortest reply: the error info and the byte rank type only.
		/// </summary>
		public static void __parse_RS2C_GetMyStreetFightRankNoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			protocol.PtKeyValueInfo m_errinfo;
			METHODS.PtKeyValueInfo_Read(os, out m_errinfo);
			System.Byte m_ranktype = os.ReadByte();

			receiver.On_RS2C_GetMyStreetFightRankNoFail(m_errinfo,m_ranktype,sessionID);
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

            // Example: a buffer starting with 3754 reads the rank type, pageno, pagetotal and a
            // PtUserRankList, calls On_RS2C_GetUserRankOK, and Parse returns true. A buffer
            // starting with 3749 or 3762 returns false and the receiver is never called.
            msgNO = os.ReadShort();
            switch (msgNO)
            {
                // 3750 to 3761 are the replies; the client sends no request of this service.
                case 3750:
                    __parse_RS2C_GetGameRankOK(receiver, os, sessionID);
                    // True only means the number was recognised and the fields were handed to the
                    // receiver. It says nothing about what the receiver did with them.
                    return true;
                case 3751:
                    __parse_RS2C_GetGameRankFail(receiver, os, sessionID);
                    return true;
                case 3752:
                    __parse_RS2C_GetMyGameRankNoOK(receiver, os, sessionID);
                    return true;
                case 3753:
                    __parse_RS2C_GetMyGameRankNoFail(receiver, os, sessionID);
                    return true;
                case 3754:
                    __parse_RS2C_GetUserRankOK(receiver, os, sessionID);
                    return true;
                case 3755:
                    __parse_RS2C_GetUserRankFail(receiver, os, sessionID);
                    return true;
                case 3756:
                    __parse_RS2C_GetMyUserRankNoOK(receiver, os, sessionID);
                    return true;
                case 3757:
                    __parse_RS2C_GetMyUserRankNoFail(receiver, os, sessionID);
                    return true;
                case 3758:
                    __parse_RS2C_GetStreetFightRankOK(receiver, os, sessionID);
                    return true;
                case 3759:
                    __parse_RS2C_GetStreetFightRankFail(receiver, os, sessionID);
                    return true;
                case 3760:
                    __parse_RS2C_GetMyStreetFightRankNoOK(receiver, os, sessionID);
                    return true;
                case 3761:
                    __parse_RS2C_GetMyStreetFightRankNoFail(receiver, os, sessionID);
                    return true;

                default:
                    return false;
            }
        }
    }
}
