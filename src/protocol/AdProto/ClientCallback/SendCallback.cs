/*
 * Declares an empty class with just a default constructor.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.AdProto.ClientCallback
{
   public class SendCallback
   {
		public SendCallback()
		{
		}
   }

}
