/*
 * Declares an empty class whose only member is a parameterless constructor, so an instance holds
 * no state.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.StreetProto.ClientCallback
{
   public class SendCallback
   {
		public SendCallback()
		{
		}
   }

}
