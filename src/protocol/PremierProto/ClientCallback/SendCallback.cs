/*
 * Builds the client's outgoing request packets for the premier and rob features. Each static
 * method writes a two-byte message number from 3500 to 3502 and then its arguments into a fresh
 * InStream and returns the bytes, with no shared state.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.PremierProto.ClientCallback
{
   public class SendCallback
   {
		public SendCallback()
		{
		}

		public static byte[] C2LS_AskPremier(System.Int32 dstUserID)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3500);
	           Is.WriteInt(dstUserID);
			
			return Is.GetByteStream();
		}

		/// <summary>
		/// The 64-bit premierID here is the value returned by the 3551 and 3555 replies. The two
		/// outcome bytes follow it.
		/// </summary>
		public static byte[] C2FS_PremierOver(System.Int64 premierID,System.Byte premierResult,System.Byte fightEvaluate)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3501);
	           Is.WriteLong(premierID);
	           Is.WriteByte(premierResult);
	           Is.WriteByte(fightEvaluate);
			
			return Is.GetByteStream();
		}

		/// <summary>
		/// This builds the same layout as C2LS_AskPremier, a target user id after the header, but
		/// with message number 3502.
		/// </summary>
		public static byte[] C2LS_AskRob(System.Int32 dstUserID)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3502);
	           Is.WriteInt(dstUserID);
			
			return Is.GetByteStream();
		}
   }

}
