/*
 * Declares an empty class for this service whose only member is a constructor that does nothing.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.QzoneProto.ClientCallback
{
   public class SendCallback
   {
		public SendCallback()
		{
		}
   }

}
