/*
 * Builds request 3100 as a byte array: the message number as a short, then the log type as its
 * enum code, then the one-byte page number.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.GameLogProto.ClientCallback
{
   public class SendCallback
   {
		public SendCallback()
		{
		}

		public static byte[] C2BS_GetMyGameLogList(protocol.EnumGameLogType logtype,System.Byte pageno)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3100);
	           METHODS.EnumGameLogType_Write(Is, logtype);
	           Is.WriteByte(pageno);
			
			return Is.GetByteStream();
		}
   }

}
