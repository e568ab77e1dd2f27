/*
 * Converts the protocol's list types to and from a stream, each as a 16-bit element count followed
 * by the elements in enumeration order. Every _Write method takes a VirtualWorld.InStream, writes
 * the count with WriteUShort, then passes each element to the matching per-element _Write method.
 * Every _Read method takes a VirtualWorld.OutStream, reads that count with ReadUShort, creates a
 * new list and calls the per-element _Read method that many times, adding each result. Nothing
 * marks where a list ends except the count, so a reader stays aligned with the bytes only when it
 * calls the same list and element codecs in the same order the writer did. No state is kept
 * between calls apart from the stream passed in.
 */
namespace protocol
{
    public partial class METHODS
    {
        /// <summary>
        /// Writes the count first so the reader knows how many PtCntUserGoodsInfo records follow; a
        /// list of three items puts 3 on the stream, then three element encodings back to back with
        /// no separators.
        /// </summary>
        public static void PtCntUserGoodsList_Write(VirtualWorld.InStream ins, PtCntUserGoodsList v)
        {
            // The count goes out as an unsigned 16-bit value, so a list carried this way holds 0
            // to 65535 entries; the cast keeps only the low 16 bits of a larger Count, and 65536
            // would be sent as 0.
            ins.WriteUShort((ushort)v.Count);
            // Elements are written in the list's enumeration order, which is the order the reader
            // adds them back.
            foreach (PtCntUserGoodsInfo a in v)
            {
                PtCntUserGoodsInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Builds a new list rather than filling one the caller passes in, so the out parameter is
        /// a fresh object even when the count read is 0.
        /// </summary>
        public static void PtCntUserGoodsList_Read(VirtualWorld.OutStream os, out PtCntUserGoodsList v)
        {
            v = new PtCntUserGoodsList();
            ushort len;
            // The count must be read before any element, as it was written first; reading it at
            // any other position would take element bytes as the count.
            len = os.ReadUShort();
            // A count of 0 skips the loop and returns the empty list; i is a ushort like len, and
            // because len is at most 65535 the loop stops once i equals len.
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserGoodsInfo sub;
                // Each call consumes one element's bytes, leaving the stream at the next element
                // or at whatever follows the list.
                PtCntUserGoodsInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Room-set entries use the same layout: a ushort count, then each PtCntUserRoomSetInfo
        /// encoded by its own writer, one after another.
        /// </summary>
        public static void PtCntUserRoomSetList_Write(VirtualWorld.InStream ins, PtCntUserRoomSetList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserRoomSetInfo a in v)
            {
                PtCntUserRoomSetInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Decodes what PtCntUserRoomSetList_Write produced; a count of 4 leads to four
        /// PtCntUserRoomSetInfo_Read calls and a list of four entries in stream order.
        /// </summary>
        public static void PtCntUserRoomSetList_Read(VirtualWorld.OutStream os, out PtCntUserRoomSetList v)
        {
            v = new PtCntUserRoomSetList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserRoomSetInfo sub;
                PtCntUserRoomSetInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Only the element count is prefixed, not a byte length, so a reader cannot skip this list
        /// without decoding every PtCntUserRoomInfo in it.
        /// </summary>
        public static void PtCntUserRoomList_Write(VirtualWorld.InStream ins, PtCntUserRoomList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserRoomInfo a in v)
            {
                PtCntUserRoomInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// The list is created here, so nothing decoded earlier carries over into it.
        /// </summary>
        public static void PtCntUserRoomList_Read(VirtualWorld.OutStream os, out PtCntUserRoomList v)
        {
            v = new PtCntUserRoomList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserRoomInfo sub;
                PtCntUserRoomInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// An empty buff list produces just the count 0 and no element bytes.
        /// </summary>
        public static void PtCntUserAddBuffList_Write(VirtualWorld.InStream ins, PtCntUserAddBuffList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserAddBuffInfo a in v)
            {
                PtCntUserAddBuffInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// A count of 0 returns an empty PtCntUserAddBuffList and leaves the stream directly after
        /// the count.
        /// </summary>
        public static void PtCntUserAddBuffList_Read(VirtualWorld.OutStream os, out PtCntUserAddBuffList v)
        {
            v = new PtCntUserAddBuffList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserAddBuffInfo sub;
                PtCntUserAddBuffInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Task conditions go out in enumeration order; PtCntUserTaskCondList_Read rebuilds them in
        /// that same order.
        /// </summary>
        public static void PtCntUserTaskCondList_Write(VirtualWorld.InStream ins, PtCntUserTaskCondList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserTaskCondInfo a in v)
            {
                PtCntUserTaskCondInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Must start at the exact position where PtCntUserTaskCondList_Write began writing,
        /// because the first value read is taken as the count.
        /// </summary>
        public static void PtCntUserTaskCondList_Read(VirtualWorld.OutStream os, out PtCntUserTaskCondList v)
        {
            v = new PtCntUserTaskCondList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserTaskCondInfo sub;
                PtCntUserTaskCondInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// For tasks [a, b] the stream holds 2, then a's encoding, then b's.
        /// </summary>
        public static void PtCntUserTaskList_Write(VirtualWorld.InStream ins, PtCntUserTaskList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserTaskInfo a in v)
            {
                PtCntUserTaskInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Reverses PtCntUserTaskList_Write: count first, then one PtCntUserTaskInfo_Read per
        /// counted element.
        /// </summary>
        public static void PtCntUserTaskList_Read(VirtualWorld.OutStream os, out PtCntUserTaskList v)
        {
            v = new PtCntUserTaskList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserTaskInfo sub;
                PtCntUserTaskInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Each gather entry is encoded by PtCntUserGatherInfo_Write; this method adds only the
        /// count in front.
        /// </summary>
        public static void PtCntUserGatherList_Write(VirtualWorld.InStream ins, PtCntUserGatherList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserGatherInfo a in v)
            {
                PtCntUserGatherInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// The loop bound is read once, up front, so the number of elements decoded is fixed before
        /// any PtCntUserGatherInfo is read.
        /// </summary>
        public static void PtCntUserGatherList_Read(VirtualWorld.OutStream os, out PtCntUserGatherList v)
        {
            v = new PtCntUserGatherList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserGatherInfo sub;
                PtCntUserGatherInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Visited-log entries follow a 16-bit count; the count matches the number of entries
        /// written for lists of up to 65535 entries.
        /// </summary>
        public static void PtCntUserVisitedLogList_Write(VirtualWorld.InStream ins, PtCntUserVisitedLogList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserVisitedLogInfo a in v)
            {
                PtCntUserVisitedLogInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// For a count of 1 the loop body runs once: one PtCntUserVisitedLogInfo is read and added.
        /// </summary>
        public static void PtCntUserVisitedLogList_Read(VirtualWorld.OutStream os, out PtCntUserVisitedLogList v)
        {
            v = new PtCntUserVisitedLogList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserVisitedLogInfo sub;
                PtCntUserVisitedLogInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Game-log lists use the shared count-then-elements layout, so PtCntUserGameLogList_Read
        /// needs no extra framing to decode them.
        /// </summary>
        public static void PtCntUserGameLogList_Write(VirtualWorld.InStream ins, PtCntUserGameLogList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserGameLogInfo a in v)
            {
                PtCntUserGameLogInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Each decoded PtCntUserGameLogInfo is added as soon as it is read, so the list is filled
        /// in stream order.
        /// </summary>
        public static void PtCntUserGameLogList_Read(VirtualWorld.OutStream os, out PtCntUserGameLogList v)
        {
            v = new PtCntUserGameLogList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserGameLogInfo sub;
                PtCntUserGameLogInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Friend entries are handed one at a time to PtCntUserFriendInfo_Write; the list is only
        /// enumerated, not changed.
        /// </summary>
        public static void PtCntUserFriendList_Write(VirtualWorld.InStream ins, PtCntUserFriendList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserFriendInfo a in v)
            {
                PtCntUserFriendInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Hands back the result through the out parameter, like the other _Read methods here, and
        /// reads exactly the count plus the counted friend entries.
        /// </summary>
        public static void PtCntUserFriendList_Read(VirtualWorld.OutStream os, out PtCntUserFriendList v)
        {
            v = new PtCntUserFriendList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserFriendInfo sub;
                PtCntUserFriendInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Writes a PtCntUserAttentToList as its count and then each PtCntUserAttentToInfo in turn.
        /// </summary>
        public static void PtCntUserAttentToList_Write(VirtualWorld.InStream ins, PtCntUserAttentToList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserAttentToInfo a in v)
            {
                PtCntUserAttentToInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// A count of 0 yields an empty PtCntUserAttentToList; any other count needs that many
        /// complete elements to follow in the stream.
        /// </summary>
        public static void PtCntUserAttentToList_Read(VirtualWorld.OutStream os, out PtCntUserAttentToList v)
        {
            v = new PtCntUserAttentToList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserAttentToInfo sub;
                PtCntUserAttentToInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// A list of 10 fans entries puts 10 on the stream, then ten PtCntUserFansInfo encodings.
        /// </summary>
        public static void PtCntUserFansList_Write(VirtualWorld.InStream ins, PtCntUserFansList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserFansInfo a in v)
            {
                PtCntUserFansInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// The counter i runs 0, 1, and so on up to len minus 1, so exactly len calls to
        /// PtCntUserFansInfo_Read are made.
        /// </summary>
        public static void PtCntUserFansList_Read(VirtualWorld.OutStream os, out PtCntUserFansList v)
        {
            v = new PtCntUserFansList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserFansInfo sub;
                PtCntUserFansInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Messages are written as count then elements; each element's bytes come only from
        /// PtCntUserMessageInfo_Write.
        /// </summary>
        public static void PtCntUserMessageList_Write(VirtualWorld.InStream ins, PtCntUserMessageList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserMessageInfo a in v)
            {
                PtCntUserMessageInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// On return the stream sits just past the last message, ready for whatever field the
        /// caller reads next.
        /// </summary>
        public static void PtCntUserMessageList_Read(VirtualWorld.OutStream os, out PtCntUserMessageList v)
        {
            v = new PtCntUserMessageList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserMessageInfo sub;
                PtCntUserMessageInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Attachment entries are prefixed by their count, then each is encoded by
        /// PtCntUserMailAttachInfo_Write.
        /// </summary>
        public static void PtCntUserMailAttachList_Write(VirtualWorld.InStream ins, PtCntUserMailAttachList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserMailAttachInfo a in v)
            {
                PtCntUserMailAttachInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Mirrors PtCntUserMailAttachList_Write; pairing it with a different list writer would
        /// misread everything after the count.
        /// </summary>
        public static void PtCntUserMailAttachList_Read(VirtualWorld.OutStream os, out PtCntUserMailAttachList v)
        {
            v = new PtCntUserMailAttachList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserMailAttachInfo sub;
                PtCntUserMailAttachInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// The prefix counts mails, not bytes, so it says how many PtCntUserMailInfo encodings
        /// follow but not how long they are.
        /// </summary>
        public static void PtCntUserMailList_Write(VirtualWorld.InStream ins, PtCntUserMailList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserMailInfo a in v)
            {
                PtCntUserMailInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// For a count of 5, five PtCntUserMailInfo_Read calls run back to back and the list ends
        /// with five mails.
        /// </summary>
        public static void PtCntUserMailList_Read(VirtualWorld.OutStream os, out PtCntUserMailList v)
        {
            v = new PtCntUserMailList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserMailInfo sub;
                PtCntUserMailInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Send-side attachment entries use the same layout, with PtCntMailAttachSendInfo_Write
        /// producing each element's bytes.
        /// </summary>
        public static void PtCntMailAttachSendList_Write(VirtualWorld.InStream ins, PtCntMailAttachSendList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntMailAttachSendInfo a in v)
            {
                PtCntMailAttachSendInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Reads the count written by PtCntMailAttachSendList_Write, then that many
        /// PtCntMailAttachSendInfo values, in the order they were written.
        /// </summary>
        public static void PtCntMailAttachSendList_Read(VirtualWorld.OutStream os, out PtCntMailAttachSendList v)
        {
            v = new PtCntMailAttachSendList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntMailAttachSendInfo sub;
                PtCntMailAttachSendInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Comment entries are written after their 16-bit count; an empty list gives only 0.
        /// </summary>
        public static void PtCntUserBroadCommentList_Write(VirtualWorld.InStream ins, PtCntUserBroadCommentList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserBroadCommentInfo a in v)
            {
                PtCntUserBroadCommentInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Builds a PtCntUserBroadCommentList of exactly as many entries as the count says, each
        /// decoded by PtCntUserBroadCommentInfo_Read.
        /// </summary>
        public static void PtCntUserBroadCommentList_Read(VirtualWorld.OutStream os, out PtCntUserBroadCommentList v)
        {
            v = new PtCntUserBroadCommentList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserBroadCommentInfo sub;
                PtCntUserBroadCommentInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Writes the count of PtCntUserBroadInfo entries, then each one through its element
        /// writer, in list order.
        /// </summary>
        public static void PtCntUserBroadList_Write(VirtualWorld.InStream ins, PtCntUserBroadList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntUserBroadInfo a in v)
            {
                PtCntUserBroadInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Decodes a PtCntUserBroadList; a count of 2 produces two PtCntUserBroadInfo_Read calls
        /// and a list of two.
        /// </summary>
        public static void PtCntUserBroadList_Read(VirtualWorld.OutStream os, out PtCntUserBroadList v)
        {
            v = new PtCntUserBroadList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntUserBroadInfo sub;
                PtCntUserBroadInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Search results are encoded with the shared prefix scheme, so the receiver learns the
        /// result count before any PtSearchedUserInfo.
        /// </summary>
        public static void PtSearchedUserList_Write(VirtualWorld.InStream ins, PtSearchedUserList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtSearchedUserInfo a in v)
            {
                PtSearchedUserInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// The result list keeps the order of the stream, so any ordering the writer gave its
        /// results survives decoding.
        /// </summary>
        public static void PtSearchedUserList_Read(VirtualWorld.OutStream os, out PtSearchedUserList v)
        {
            v = new PtSearchedUserList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtSearchedUserInfo sub;
                PtSearchedUserInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Online-user entries follow a ushort count; each PtOnlineUserInfo is written by its own
        /// codec, with nothing between elements.
        /// </summary>
        public static void PtOnlineUserList_Write(VirtualWorld.InStream ins, PtOnlineUserList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtOnlineUserInfo a in v)
            {
                PtOnlineUserInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Reads the count, then decodes that many PtOnlineUserInfo values into a new
        /// PtOnlineUserList.
        /// </summary>
        public static void PtOnlineUserList_Read(VirtualWorld.OutStream os, out PtOnlineUserList v)
        {
            v = new PtOnlineUserList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtOnlineUserInfo sub;
                PtOnlineUserInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Visit-user entries: count first, then each PtVisitUserInfo through
        /// PtVisitUserInfo_Write.
        /// </summary>
        public static void PtVisitUserList_Write(VirtualWorld.InStream ins, PtVisitUserList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtVisitUserInfo a in v)
            {
                PtVisitUserInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// For a count of 0 no PtVisitUserInfo_Read call is made and the new list stays empty.
        /// </summary>
        public static void PtVisitUserList_Read(VirtualWorld.OutStream os, out PtVisitUserList v)
        {
            v = new PtVisitUserList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtVisitUserInfo sub;
                PtVisitUserInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Ranking entries are written in enumeration order, so their position in the list is kept
        /// on the stream.
        /// </summary>
        public static void PtGameRankList_Write(VirtualWorld.InStream ins, PtGameRankList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtGameRankInfo a in v)
            {
                PtGameRankInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Elements are added in the order read, so entry k of the decoded list is entry k as
        /// written.
        /// </summary>
        public static void PtGameRankList_Read(VirtualWorld.OutStream os, out PtGameRankList v)
        {
            v = new PtGameRankList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtGameRankInfo sub;
                PtGameRankInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Writes user-rank entries as a count followed by each PtUserRankInfo encoding.
        /// </summary>
        public static void PtUserRankList_Write(VirtualWorld.InStream ins, PtUserRankList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtUserRankInfo a in v)
            {
                PtUserRankInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Mirrors PtUserRankList_Write; the count read bounds the loop, so no bytes past the last
        /// counted element are consumed.
        /// </summary>
        public static void PtUserRankList_Read(VirtualWorld.OutStream os, out PtUserRankList v)
        {
            v = new PtUserRankList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtUserRankInfo sub;
                PtUserRankInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Street-fight ranking entries use the same count-then-elements layout; 7 entries give 7
        /// followed by seven element encodings.
        /// </summary>
        public static void PtStreetFightRankList_Write(VirtualWorld.InStream ins, PtStreetFightRankList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtStreetFightRankInfo a in v)
            {
                PtStreetFightRankInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Decodes a PtStreetFightRankList by reading the count and calling
        /// PtStreetFightRankInfo_Read that many times.
        /// </summary>
        public static void PtStreetFightRankList_Read(VirtualWorld.OutStream os, out PtStreetFightRankList v)
        {
            v = new PtStreetFightRankList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtStreetFightRankInfo sub;
                PtStreetFightRankInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Property-change entries are written in list order after their count, each by
        /// PtDogPropChangeInfo_Write.
        /// </summary>
        public static void PtDogPropChangeList_Write(VirtualWorld.InStream ins, PtDogPropChangeList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtDogPropChangeInfo a in v)
            {
                PtDogPropChangeInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Reads back a PtDogPropChangeList, each entry decoded on its own and appended in stream
        /// order.
        /// </summary>
        public static void PtDogPropChangeList_Read(VirtualWorld.OutStream os, out PtDogPropChangeList v)
        {
            v = new PtDogPropChangeList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtDogPropChangeInfo sub;
                PtDogPropChangeInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Writes PtRolePropChangeInfo entries after their count, with nothing between elements.
        /// </summary>
        public static void PtRolePropChangeList_Write(VirtualWorld.InStream ins, PtRolePropChangeList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtRolePropChangeInfo a in v)
            {
                PtRolePropChangeInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// A count of 3 yields three PtRolePropChangeInfo_Read calls; an element read that consumes
        /// too few or too many bytes shifts every later element.
        /// </summary>
        public static void PtRolePropChangeList_Read(VirtualWorld.OutStream os, out PtRolePropChangeList v)
        {
            v = new PtRolePropChangeList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtRolePropChangeInfo sub;
                PtRolePropChangeInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Room-set change entries: a ushort count, then each PtRoomSetChangeInfo through its
        /// writer.
        /// </summary>
        public static void PtRoomSetChangeList_Write(VirtualWorld.InStream ins, PtRoomSetChangeList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtRoomSetChangeInfo a in v)
            {
                PtRoomSetChangeInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Rebuilds a PtRoomSetChangeList with as many entries as the count read first.
        /// </summary>
        public static void PtRoomSetChangeList_Read(VirtualWorld.OutStream os, out PtRoomSetChangeList v)
        {
            v = new PtRoomSetChangeList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtRoomSetChangeInfo sub;
                PtRoomSetChangeInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Writes the lodger entries as a count and then each PtCntStreetLodgerInfo in enumeration
        /// order.
        /// </summary>
        public static void PtCntStreetLodgerList_Write(VirtualWorld.InStream ins, PtCntStreetLodgerList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntStreetLodgerInfo a in v)
            {
                PtCntStreetLodgerInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Reads the count, then decodes that many PtCntStreetLodgerInfo values, adding each as it
        /// is read.
        /// </summary>
        public static void PtCntStreetLodgerList_Read(VirtualWorld.OutStream os, out PtCntStreetLodgerList v)
        {
            v = new PtCntStreetLodgerList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntStreetLodgerInfo sub;
                PtCntStreetLodgerInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Street-dog entries use the shared layout; an empty list writes only the count 0.
        /// </summary>
        public static void PtCntStreetDogList_Write(VirtualWorld.InStream ins, PtCntStreetDogList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntStreetDogInfo a in v)
            {
                PtCntStreetDogInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Produces a new PtCntStreetDogList whose size equals the count read, or is empty for 0.
        /// </summary>
        public static void PtCntStreetDogList_Read(VirtualWorld.OutStream os, out PtCntStreetDogList v)
        {
            v = new PtCntStreetDogList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntStreetDogInfo sub;
                PtCntStreetDogInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Event entries are written after their count by PtCntStreetEventInfo_Write, one per
        /// element.
        /// </summary>
        public static void PtCntStreetEventList_Write(VirtualWorld.InStream ins, PtCntStreetEventList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntStreetEventInfo a in v)
            {
                PtCntStreetEventInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Decodes events in the order they were written, so any time order the writer kept is
        /// preserved.
        /// </summary>
        public static void PtCntStreetEventList_Read(VirtualWorld.OutStream os, out PtCntStreetEventList v)
        {
            v = new PtCntStreetEventList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntStreetEventInfo sub;
                PtCntStreetEventInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Position-user entries: count first, then each PtCntLbsPosUserInfo, back to back.
        /// </summary>
        public static void PtCntLbsPosUserList_Write(VirtualWorld.InStream ins, PtCntLbsPosUserList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntLbsPosUserInfo a in v)
            {
                PtCntLbsPosUserInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Mirrors PtCntLbsPosUserList_Write; for a count of 12, twelve elements are read and
        /// added.
        /// </summary>
        public static void PtCntLbsPosUserList_Read(VirtualWorld.OutStream os, out PtCntLbsPosUserList v)
        {
            v = new PtCntLbsPosUserList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntLbsPosUserInfo sub;
                PtCntLbsPosUserInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Writes the explore entries as a ushort count followed by each PtCntLbsAddrExploreInfo
        /// encoding.
        /// </summary>
        public static void PtCntLbsAddrExploreList_Write(VirtualWorld.InStream ins, PtCntLbsAddrExploreList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntLbsAddrExploreInfo a in v)
            {
                PtCntLbsAddrExploreInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Reads the count and then exactly that many PtCntLbsAddrExploreInfo values into a new
        /// list.
        /// </summary>
        public static void PtCntLbsAddrExploreList_Read(VirtualWorld.OutStream os, out PtCntLbsAddrExploreList v)
        {
            v = new PtCntLbsAddrExploreList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntLbsAddrExploreInfo sub;
                PtCntLbsAddrExploreInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Activity entries use the same prefix scheme, with PtCntActivityInfo_Write encoding each
        /// element.
        /// </summary>
        public static void PtCntActivityList_Write(VirtualWorld.InStream ins, PtCntActivityList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCntActivityInfo a in v)
            {
                PtCntActivityInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// The returned PtCntActivityList holds the activities in stream order, one per counted
        /// element.
        /// </summary>
        public static void PtCntActivityList_Read(VirtualWorld.OutStream os, out PtCntActivityList v)
        {
            v = new PtCntActivityList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCntActivityInfo sub;
                PtCntActivityInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Writes card entries as count then elements; a list of 1 gives 1 followed by one
        /// PtActiveCardInfo encoding.
        /// </summary>
        public static void PtActiveCardList_Write(VirtualWorld.InStream ins, PtActiveCardList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtActiveCardInfo a in v)
            {
                PtActiveCardInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Decodes a PtActiveCardList by reading the count and then each PtActiveCardInfo in turn.
        /// </summary>
        public static void PtActiveCardList_Read(VirtualWorld.OutStream os, out PtActiveCardList v)
        {
            v = new PtActiveCardList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtActiveCardInfo sub;
                PtActiveCardInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Notification entries are written in list order after their 16-bit count.
        /// </summary>
        public static void PtPushNotifyList_Write(VirtualWorld.InStream ins, PtPushNotifyList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtPushNotifyInfo a in v)
            {
                PtPushNotifyInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// A count of 0 returns an empty PtPushNotifyList without calling PtPushNotifyInfo_Read.
        /// </summary>
        public static void PtPushNotifyList_Read(VirtualWorld.OutStream os, out PtPushNotifyList v)
        {
            v = new PtPushNotifyList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtPushNotifyInfo sub;
                PtPushNotifyInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Cash-log entries: count first, then each PtCashLogInfo through its element writer.
        /// </summary>
        public static void PtCashLogList_Write(VirtualWorld.InStream ins, PtCashLogList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtCashLogInfo a in v)
            {
                PtCashLogInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Reads the cash-log count and decodes that many entries; the count, not a byte length,
        /// marks where the list ends.
        /// </summary>
        public static void PtCashLogList_Read(VirtualWorld.OutStream os, out PtCashLogList v)
        {
            v = new PtCashLogList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtCashLogInfo sub;
                PtCashLogInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Writes the log entries as a ushort count followed by each PtFreshCowryLogInfo encoding.
        /// </summary>
        public static void PtFreshCowryLogList_Write(VirtualWorld.InStream ins, PtFreshCowryLogList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtFreshCowryLogInfo a in v)
            {
                PtFreshCowryLogInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Mirrors PtFreshCowryLogList_Write; each entry is appended as soon as it is decoded.
        /// </summary>
        public static void PtFreshCowryLogList_Read(VirtualWorld.OutStream os, out PtFreshCowryLogList v)
        {
            v = new PtFreshCowryLogList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtFreshCowryLogInfo sub;
                PtFreshCowryLogInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Expose-log entries use the shared layout, each written by PtExposeLogInfo_Write.
        /// </summary>
        public static void PtExposeLogList_Write(VirtualWorld.InStream ins, PtExposeLogList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtExposeLogInfo a in v)
            {
                PtExposeLogInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// For a count of 6, six PtExposeLogInfo_Read calls fill the new list in stream order.
        /// </summary>
        public static void PtExposeLogList_Read(VirtualWorld.OutStream os, out PtExposeLogList v)
        {
            v = new PtExposeLogList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtExposeLogInfo sub;
                PtExposeLogInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Equipment entries for the Gm user dog lists are written as a count and then each
        /// PtGmUserDogEquipInfo.
        /// </summary>
        public static void PtGmUserDogEquipList_Write(VirtualWorld.InStream ins, PtGmUserDogEquipList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtGmUserDogEquipInfo a in v)
            {
                PtGmUserDogEquipInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Rebuilds a PtGmUserDogEquipList with exactly the counted number of entries.
        /// </summary>
        public static void PtGmUserDogEquipList_Read(VirtualWorld.OutStream os, out PtGmUserDogEquipList v)
        {
            v = new PtGmUserDogEquipList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtGmUserDogEquipInfo sub;
                PtGmUserDogEquipInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Pattern entries follow their count, each encoded by PtGmUserDogPatternInfo_Write in
        /// enumeration order.
        /// </summary>
        public static void PtGmUserDogPatternList_Write(VirtualWorld.InStream ins, PtGmUserDogPatternList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtGmUserDogPatternInfo a in v)
            {
                PtGmUserDogPatternInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Reads the count, then decodes that many PtGmUserDogPatternInfo values.
        /// </summary>
        public static void PtGmUserDogPatternList_Read(VirtualWorld.OutStream os, out PtGmUserDogPatternList v)
        {
            v = new PtGmUserDogPatternList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtGmUserDogPatternInfo sub;
                PtGmUserDogPatternInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Motion entries: count first, then each PtGmUserDogMotionInfo, with nothing between
        /// elements.
        /// </summary>
        public static void PtGmUserDogMotionList_Write(VirtualWorld.InStream ins, PtGmUserDogMotionList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtGmUserDogMotionInfo a in v)
            {
                PtGmUserDogMotionInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// A count of 0 gives an empty PtGmUserDogMotionList; otherwise each motion entry is read
        /// and added in order.
        /// </summary>
        public static void PtGmUserDogMotionList_Read(VirtualWorld.OutStream os, out PtGmUserDogMotionList v)
        {
            v = new PtGmUserDogMotionList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtGmUserDogMotionInfo sub;
                PtGmUserDogMotionInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Writes PtGmUserDogInfo entries after their count; each element's layout comes only from
        /// PtGmUserDogInfo_Write.
        /// </summary>
        public static void PtGmUserDogList_Write(VirtualWorld.InStream ins, PtGmUserDogList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtGmUserDogInfo a in v)
            {
                PtGmUserDogInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Decodes a PtGmUserDogList; the stream must be positioned where PtGmUserDogList_Write
        /// began.
        /// </summary>
        public static void PtGmUserDogList_Read(VirtualWorld.OutStream os, out PtGmUserDogList v)
        {
            v = new PtGmUserDogList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtGmUserDogInfo sub;
                PtGmUserDogInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Goods entries on the Gm side use the same count-then-elements layout as
        /// PtCntUserGoodsList_Write, but with PtGmUserGoodsInfo as the element type.
        /// </summary>
        public static void PtGmUserGoodsList_Write(VirtualWorld.InStream ins, PtGmUserGoodsList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtGmUserGoodsInfo a in v)
            {
                PtGmUserGoodsInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Reads the count and then that many PtGmUserGoodsInfo values; reading these bytes with
        /// the PtCntUserGoodsList reader would decode a different element type.
        /// </summary>
        public static void PtGmUserGoodsList_Read(VirtualWorld.OutStream os, out PtGmUserGoodsList v)
        {
            v = new PtGmUserGoodsList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtGmUserGoodsInfo sub;
                PtGmUserGoodsInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Writes room-set entries as a count followed by each PtGmUserRoomSetInfo encoding.
        /// </summary>
        public static void PtGmUserRoomSetList_Write(VirtualWorld.InStream ins, PtGmUserRoomSetList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtGmUserRoomSetInfo a in v)
            {
                PtGmUserRoomSetInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Mirrors PtGmUserRoomSetList_Write, adding each decoded entry to a new list.
        /// </summary>
        public static void PtGmUserRoomSetList_Read(VirtualWorld.OutStream os, out PtGmUserRoomSetList v)
        {
            v = new PtGmUserRoomSetList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtGmUserRoomSetInfo sub;
                PtGmUserRoomSetInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Room entries: count first, then each PtGmUserRoomInfo written in list order.
        /// </summary>
        public static void PtGmUserRoomList_Write(VirtualWorld.InStream ins, PtGmUserRoomList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtGmUserRoomInfo a in v)
            {
                PtGmUserRoomInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// For a count of 2, two PtGmUserRoomInfo_Read calls run and the list ends with two rooms.
        /// </summary>
        public static void PtGmUserRoomList_Read(VirtualWorld.OutStream os, out PtGmUserRoomList v)
        {
            v = new PtGmUserRoomList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtGmUserRoomInfo sub;
                PtGmUserRoomInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Buff entries follow a 16-bit count, each written by PtGmUserAddBuffInfo_Write.
        /// </summary>
        public static void PtGmUserAddBuffList_Write(VirtualWorld.InStream ins, PtGmUserAddBuffList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtGmUserAddBuffInfo a in v)
            {
                PtGmUserAddBuffInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Reads the buff count and decodes that many PtGmUserAddBuffInfo values into a new list.
        /// </summary>
        public static void PtGmUserAddBuffList_Read(VirtualWorld.OutStream os, out PtGmUserAddBuffList v)
        {
            v = new PtGmUserAddBuffList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtGmUserAddBuffInfo sub;
                PtGmUserAddBuffInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Task-condition entries use the shared layout; an empty list writes only 0.
        /// </summary>
        public static void PtGmUserTaskCondList_Write(VirtualWorld.InStream ins, PtGmUserTaskCondList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtGmUserTaskCondInfo a in v)
            {
                PtGmUserTaskCondInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Decodes a PtGmUserTaskCondList, appending each entry in the order it appears in the
        /// stream.
        /// </summary>
        public static void PtGmUserTaskCondList_Read(VirtualWorld.OutStream os, out PtGmUserTaskCondList v)
        {
            v = new PtGmUserTaskCondList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtGmUserTaskCondInfo sub;
                PtGmUserTaskCondInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Writes PtGmUserTaskInfo entries after their count, back to back.
        /// </summary>
        public static void PtGmUserTaskList_Write(VirtualWorld.InStream ins, PtGmUserTaskList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtGmUserTaskInfo a in v)
            {
                PtGmUserTaskInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Reads the task count, then that many PtGmUserTaskInfo values, leaving the stream just
        /// past the last task.
        /// </summary>
        public static void PtGmUserTaskList_Read(VirtualWorld.OutStream os, out PtGmUserTaskList v)
        {
            v = new PtGmUserTaskList();
            ushort len;
            len = os.ReadUShort();
            for (ushort i = 0; i < len; i++)
            {
                PtGmUserTaskInfo sub;
                PtGmUserTaskInfo_Read(os, out sub);
                v.Add(sub);
            }
        }

        /// <summary>
        /// Writes invite values in the same count-then-elements layout; a list of 2 puts 2 on the
        /// stream, then two PtInviteValueInfo encodings.
        /// </summary>
        public static void PtInviteValueList_Write(VirtualWorld.InStream ins, PtInviteValueList v)
        {
            // As with the other writers, the 16-bit count limits what can be described to 65535
            // invite values.
            ins.WriteUShort((ushort)v.Count);
            foreach (PtInviteValueInfo a in v)
            {
                PtInviteValueInfo_Write(ins, a);
            }
        }
    }
}
