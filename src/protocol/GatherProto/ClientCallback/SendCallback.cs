/*
 * An empty sender class: no message builders, only a constructor.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.GatherProto.ClientCallback
{
   public class SendCallback
   {
		public SendCallback()
		{
		}
   }

}
