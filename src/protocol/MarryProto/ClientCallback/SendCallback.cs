/*
 * Builds the client's outgoing request packets for the dog marriage and breeding feature. Each
 * static method creates a fresh VirtualWorld.InStream, writes a two-byte message number in the
 * 3300 to 3310 range, then writes its arguments in parameter order, and returns the finished
 * bytes. No state is shared between calls, so the methods can be called in any order. The server
 * reads the fields back positionally, so the write order and each field's width form the wire
 * contract. Changing either breaks decoding on the other side.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.MarryProto.ClientCallback
{
   /// <summary>
   /// Every method is static and builds a new stream, so an instance of this class holds nothing.
   /// </summary>
   public class SendCallback
   {
		public SendCallback()
		{
		}

		public static byte[] C2LS_DogMakeProposal(System.Int32 myuserdogid,System.Int32 targetuserid,System.Int32 targetuserdogid)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           // The message number always goes first as a 16-bit value, and the payload follows
	           // with no length prefix. For example, a call with (5, 7, 9) writes 3300 and then
	           // the three ints 5, 7 and 9.
	           Is.WriteShort((Int16)3300);
	           Is.WriteInt(myuserdogid);
	           Is.WriteInt(targetuserid);
	           Is.WriteInt(targetuserdogid);
			
			return Is.GetByteStream();
		}

		public static byte[] C2LS_AuditMakeProposal(System.Int32 myuserdogid,System.Int32 applyuserid,System.Int32 applyuserdogid,System.Byte auditresult)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3301);
	           Is.WriteInt(myuserdogid);
	           Is.WriteInt(applyuserid);
	           Is.WriteInt(applyuserdogid);
	           // The audit decision travels as a single byte after the three 32-bit ids.
	           Is.WriteByte(auditresult);
			
			return Is.GetByteStream();
		}

		public static byte[] C2LS_GetOthersDogInfo(System.Int32 targetuserid,System.Int32 targetuserdogid,System.String forwhat)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3302);
	           Is.WriteInt(targetuserid);
	           Is.WriteInt(targetuserdogid);
	           // The forwhat string is echoed back in replies 3357 and 3358, which lets the
	           // receiver match a reply to the request that asked.
	           Is.WriteString(forwhat);
			
			return Is.GetByteStream();
		}

		public static byte[] C2LS_DogBreakMarriage(System.Int32 myuserdogid,System.Int32 targetuserid,System.Int32 targetuserdogid)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3303);
	           Is.WriteInt(myuserdogid);
	           Is.WriteInt(targetuserid);
	           Is.WriteInt(targetuserdogid);
			
			return Is.GetByteStream();
		}

		public static byte[] C2LS_DogCopulation(System.Int32 myuserdogid,System.Int32 targetuserid,System.Int32 targetuserdogid,System.Int32 philtregoodsid,System.Byte canusecash)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3304);
	           Is.WriteInt(myuserdogid);
	           Is.WriteInt(targetuserid);
	           Is.WriteInt(targetuserdogid);
	           Is.WriteInt(philtregoodsid);
	           // The byte flag follows the 32-bit goods id, and reply 3363 echoes both in the same
	           // order.
	           Is.WriteByte(canusecash);
			
			return Is.GetByteStream();
		}

		public static byte[] C2LS_DogMedicineAbortion(System.Int32 myuserdogid,System.Int32 targetuserid,System.Int32 targetuserdogid,System.Int32 medicinegoodsid)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3305);
	           Is.WriteInt(myuserdogid);
	           Is.WriteInt(targetuserid);
	           Is.WriteInt(targetuserdogid);
	           Is.WriteInt(medicinegoodsid);
			
			return Is.GetByteStream();
		}

		public static byte[] C2MS_TakeInBabyDog(System.Int64 babyDogID)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3306);
	           // Baby dog ids are 64-bit and are written with WriteLong, while the other requests
	           // here use 32-bit ids. The replies read them back with ReadLong.
	           Is.WriteLong(babyDogID);
			
			return Is.GetByteStream();
		}

		public static byte[] C2MS_GetBabyDog()
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           // The message carries only the header and no payload. The answer arrives as message
	           // 3372.
	           Is.WriteShort((Int16)3307);
			
			return Is.GetByteStream();
		}

		public static byte[] C2MS_TakeInDogSoul(System.Int64 babyDogID)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3308);
	           Is.WriteLong(babyDogID);
			
			return Is.GetByteStream();
		}

		public static byte[] C2MS_ExchangeDogSoul(System.String exchangeCode)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3309);
	           Is.WriteString(exchangeCode);
			
			return Is.GetByteStream();
		}

		public static byte[] C2MS_ExchangeBabyDog(System.String exchangeCode,System.Byte canUseHgdtCard)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3310);
	           Is.WriteString(exchangeCode);
	           // The card flag goes after the string, and replies 3377 and 3378 read the two
	           // fields back in this same order.
	           Is.WriteByte(canUseHgdtCard);
			
			return Is.GetByteStream();
		}
   }

}
