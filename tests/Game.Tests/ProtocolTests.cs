/*
 * Checks the generated wire code for the protocol structures against bytes built by hand with
 * BinaryWriter, then reads those bytes back. The room test covers nested lists and enums. The
 * second test covers an enum code that no member has and an empty list. The last test feeds the
 * EyeDog client parser a message number it has no handler for. Each test first resets
 * UnityEngine.EngineLoop, because the stream classes run on that engine.
 */
using System;
using System.IO;
using System.Text;
using protocol;
using VirtualWorld;
using Xunit;

namespace Game.Tests
{
    public class ProtocolTests
    {
        // The wire format written independently: little-endian numbers, a string as a ushort
        // byte count then UTF-8.
        static void Str(BinaryWriter w, string s)
        {
            // The prefix counts bytes, not characters: each two-character CJK name below takes 6
            // bytes in UTF-8, so its prefix is 6.
            byte[] b = Encoding.UTF8.GetBytes(s);
            w.Write((ushort)b.Length);
            w.Write(b);
        }

        [Fact]
        public void RoomWithFurnitureList_WritesFieldsInOrder_AndReadsBackEqual()
        {
            // Clears engine state left by an earlier test before any stream is made.
            UnityEngine.EngineLoop.Reset();
            PtGmUserRoomSetInfo set = new PtGmUserRoomSetInfo();
            set.UserID = 0x01020304;
            set.RoomID = 0x0506;
            set.FurnitureID = -2;
            set.C_FurnitureName = "沙发";
            set.C_GoodsClass = EnumGoodsClass.EGC_DogCare;
            set.C_FurnitureType = EnumFurnitureType.EFT_Unknown;
            set.UniqueID = "u1";
            set.ExpireTime = "2016-10-17 14:39:58";
            set.PosX = 10;
            set.PosY = -20;
            set.PosZ = 30;
            set.PosForward = 3;
            set.Data1 = "";
            set.C_NextFurnitureDropTime = "t";
            set.C_HasBeenStolen = 1;
            PtGmUserRoomInfo room = new PtGmUserRoomInfo();
            room.UserID = 0x01020304;
            room.RoomID = -3;
            room.RoomName = "客厅";
            room.RoomTheme = 7;
            room.BaseComfort = 100;
            room.C_Comfort = 120;
            room.BaseWorth = 5000;
            room.C_RoomWorth = 5100;
            room.RoomSet = new PtGmUserRoomSetList();
            room.RoomSet.Add(set);

            // InStream is what the generated Write methods fill, and GetByteStream takes its
            // bytes; OutStream is the matching reader that the Read methods consume.
            InStream ins = new InStream();
            METHODS.PtGmUserRoomInfo_Write(ins, room);
            byte[] bytes = ins.GetByteStream();

            // BinaryWriter always writes little-endian, so these expected bytes do not depend on
            // the host's byte order.
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // Room fields in wire order: two ints, the name, then the theme and the four comfort
            // and worth numbers, before the furniture list.
            w.Write(room.UserID); w.Write(room.RoomID); Str(w, room.RoomName); w.Write(room.RoomTheme);
            w.Write(room.BaseComfort); w.Write(room.C_Comfort); w.Write(room.BaseWorth); w.Write(room.C_RoomWorth);
            // A list goes out as a ushort element count followed by each element in turn; here
            // there is one furniture entry.
            w.Write((ushort)1);
            w.Write(set.UserID); w.Write(set.RoomID); w.Write(set.FurnitureID); Str(w, set.C_FurnitureName);
            // Enums travel as 4-byte int codes: 4 for the goods class set above and 0 for the
            // furniture type.
            w.Write(4); w.Write(0);
            Str(w, set.UniqueID); Str(w, set.ExpireTime); w.Write(set.PosX); w.Write(set.PosY); w.Write(set.PosZ);
            w.Write(set.PosForward); Str(w, set.Data1); Str(w, set.C_NextFurnitureDropTime); w.Write(set.C_HasBeenStolen);
            // Byte-for-byte equality pins both the field order and every width, so a reordered or
            // resized field fails here before the read-back.
            Assert.Equal(ms.ToArray(), bytes);

            PtGmUserRoomInfo back;
            METHODS.PtGmUserRoomInfo_Read(new OutStream(bytes), out back);
            Assert.Equal(room.UserID, back.UserID);
            Assert.Equal(room.RoomID, back.RoomID);
            Assert.Equal(room.RoomName, back.RoomName);
            Assert.Equal(room.RoomTheme, back.RoomTheme);
            Assert.Equal(room.BaseComfort, back.BaseComfort);
            Assert.Equal(room.C_Comfort, back.C_Comfort);
            Assert.Equal(room.BaseWorth, back.BaseWorth);
            Assert.Equal(room.C_RoomWorth, back.C_RoomWorth);
            Assert.Single(back.RoomSet);
            // Compares the whole furniture entry at once, so the test depends on value equality
            // and needs every one of its fields to survive the round trip.
            Assert.Equal(set, (PtGmUserRoomSetInfo)back.RoomSet[0]);
        }

        [Fact]
        public void UnknownEnumCode_Throws_AndEmptyList_ReadsBackEmpty()
        {
            UnityEngine.EngineLoop.Reset();
            PtCntUserGoodsInfo goods = new PtCntUserGoodsInfo();
            goods.GoodsID = 59001;
            goods.UniqueID = "g1";
            goods.Num = 2;
            goods.ExpireTime = "";
            goods.C_GoodsClass = EnumGoodsClass.EGC_Collect;
            InStream ins = new InStream();
            METHODS.PtCntUserGoodsInfo_Write(ins, goods);
            byte[] bytes = ins.GetByteStream();
            // The goods class is the last field: replace its code with one no member has.
            BitConverter.GetBytes(12345).CopyTo(bytes, bytes.Length - 4);
            PtCntUserGoodsInfo bad;
            // Assert.Throws matches the exact type, so the reader must throw a plain Exception and
            // not a subclass of it.
            Exception e = Assert.Throws<Exception>(() => METHODS.PtCntUserGoodsInfo_Read(new OutStream(bytes), out bad));
            Assert.Equal("unknown enumeration member!", e.Message);

            PtUserBroadInfo broad = new PtUserBroadInfo();
            broad.BroadID = 0x0102030405060708L;
            broad.SendRoleName = "r";
            broad.CommentList = new PtUserBroadCommentList();
            ins = new InStream();
            METHODS.PtUserBroadInfo_Write(ins, broad);
            bytes = ins.GetByteStream();
            // An empty list is written as nothing but its ushort count of 0, and the comment list
            // is the last field, so it fills the final two bytes.
            Assert.Equal(new byte[] { 0, 0 }, bytes[^2..]);
            PtUserBroadInfo back;
            METHODS.PtUserBroadInfo_Read(new OutStream(bytes), out back);
            Assert.Equal(broad.BroadID, back.BroadID);
            Assert.NotNull(back.CommentList);
            // An empty count still yields a list object, not null.
            Assert.Empty(back.CommentList);
        }

        /// <summary>
        /// Counts handler calls, so the test can tell whether the parser dispatched anything.
        /// </summary>
        class EyeDogReceiver : protocol.EyeDogProto.ClientRequest.IReceiveRequest
        {
            public int calls;
            public void On_S2C_LookServerForVersionOK(string cnttype, string cntversion, string cntmd5, short filesCount, int sessionID) { calls++; }
            public void On_S2C_LookServerForVersionFail(PtKeyValueInfo res, string cnttype, string cntversion, int sessionID) { calls++; }
        }

        [Fact]
        public void EyeDogParse_UnknownMessageNumber_ReturnsFalse()
        {
            UnityEngine.EngineLoop.Reset();
            InStream ins = new InStream();
            // A message number the receiver has no handler for, followed by a string field that is
            // never reached.
            ins.WriteShort(2548);
            ins.WriteString("android");
            EyeDogReceiver receiver = new EyeDogReceiver();
            // Parse reports false for an unhandled number and calls neither handler, which the
            // next check confirms.
            Assert.False(protocol.EyeDogProto.ClientRequest.ReceiveRequest.Parse(receiver, ins.GetByteStream(), 1));
            Assert.Equal(0, receiver.calls);
        }
    }
}
