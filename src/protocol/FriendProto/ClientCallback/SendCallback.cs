/*
 * Builds the byte payloads for the friend, follow, fan, blacklist, visit and room-goods requests.
 * Each static method writes a 16-bit message number first, then its arguments in parameter order,
 * and returns the stream's bytes. ReceiveRequest.Parse reads the same kind of short header from
 * the replies. Nothing is sent from this class.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.FriendProto.ClientCallback
{
   public class SendCallback
   {
		public SendCallback()
		{
		}

		public static byte[] C2BS_GetMyFriendList()
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           // The message number alone; this request has no body.
	           Is.WriteShort((Int16)3000);
			
			return Is.GetByteStream();
		}

		public static byte[] C2BS_ApplyFriend(System.Int32 frienduserid)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3001);
	           // The header comes first, then the friend's user id as an int.
	           Is.WriteInt(frienduserid);
			
			return Is.GetByteStream();
		}

		public static byte[] C2BS_AuditFriendApply(System.Int32 applyuserid,System.Byte auditresult)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3002);
	           Is.WriteInt(applyuserid);
	           // The audit result goes as a single byte after the applicant's id.
	           Is.WriteByte(auditresult);
			
			return Is.GetByteStream();
		}

		public static byte[] C2BS_DelFriend(System.Int32 frienduserid)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3003);
	           Is.WriteInt(frienduserid);
			
			return Is.GetByteStream();
		}

		public static byte[] C2BS_GetMyAttentToList(System.Int32 pageno)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3004);
	           // The page number is an int; the OK reply echoes it along with the total page
	           // count.
	           Is.WriteInt(pageno);
			
			return Is.GetByteStream();
		}

		public static byte[] C2BS_AddAttentTo(System.Int32 attenttouserid,System.String explain)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3005);
	           Is.WriteInt(attenttouserid);
	           // The int goes before the string, and the AddAttentToFail reply reads both back in
	           // this order.
	           Is.WriteString(explain);
			
			return Is.GetByteStream();
		}

		public static byte[] C2BS_DelAttentTo(System.Int32 attenttouserid)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3006);
	           Is.WriteInt(attenttouserid);
			
			return Is.GetByteStream();
		}

		public static byte[] C2BS_GetMyFansList(System.Int32 pageno)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3007);
	           Is.WriteInt(pageno);
			
			return Is.GetByteStream();
		}

		public static byte[] C2LS_GetVisitListInHouse(System.Int32 houseOwnerUserID)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3008);
	           Is.WriteInt(houseOwnerUserID);
			
			return Is.GetByteStream();
		}

		public static byte[] C2LS_InviteVisit(System.Int32 toUserID)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3009);
	           Is.WriteInt(toUserID);
			
			return Is.GetByteStream();
		}

		public static byte[] C2LS_RoomBonusGoods(System.Int32 targetuserid,System.Int32 targetuserdogid,System.Int32 roombonusgoodsid,System.String roombonusgoodsuniqueid)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3010);
	           // Four fields in this order: target user, target dog, goods id, and finally the
	           // unique-id string.
	           Is.WriteInt(targetuserid);
	           Is.WriteInt(targetuserdogid);
	           Is.WriteInt(roombonusgoodsid);
	           Is.WriteString(roombonusgoodsuniqueid);
			
			return Is.GetByteStream();
		}

		public static byte[] C2LS_RefuseVisitInvite(System.Int32 fromUserID)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3011);
	           Is.WriteInt(fromUserID);
			
			return Is.GetByteStream();
		}

		public static byte[] C2BS_AddBlack(System.Int32 blackuserid)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3012);
	           Is.WriteInt(blackuserid);
			
			return Is.GetByteStream();
		}

		public static byte[] C2BS_DelBlack(System.Int32 blackuserid)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3013);
	           Is.WriteInt(blackuserid);
			
			return Is.GetByteStream();
		}

		public static byte[] C2BS_GetMyBlackList()
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           // No arguments, like the friend-list request.
	           Is.WriteShort((Int16)3014);
			
			return Is.GetByteStream();
		}

		public static byte[] C2BS_CheckInOtherBlack(System.Int32 targetuserid,System.String requestfor)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3015);
	           Is.WriteInt(targetuserid);
	           // Both fields are read back in the CheckInOtherBlack replies.
	           Is.WriteString(requestfor);
			
			return Is.GetByteStream();
		}
   }

}
