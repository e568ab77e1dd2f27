/*
 * Decodes one incoming frame of the ad service. Parse reads a little-endian 16-bit message number;
 * for 3950 the helper reads a string, two bytes and an ad list in that order and passes them, with
 * the session id, to the receiver. Any other number returns false without calling the receiver.
 */
using System;
using VirtualWorld;
using protocol;

namespace protocol.AdProto.ClientRequest
{
    public sealed class ReceiveRequest
    {
        public ReceiveRequest()
        {
        }

		public static void __parse_ADS2C_GetAdListResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			System.String m_adProvider = os.ReadString();
			System.Byte m_sendord = os.ReadByte();
			System.Byte m_sendover = os.ReadByte();
			protocol.PtAdList m_adlist;
			// OutStream only moves forward, so these reads must keep the wire order; a frame that
			// is too short throws here.
			METHODS.PtAdList_Read(os, out m_adlist);

			receiver.On_ADS2C_GetAdListResult(m_adProvider,m_sendord,m_sendover,m_adlist,sessionID);
			return;
		}

        public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
            Int16 msgNO = 0;

            msgNO = os.ReadShort();
            switch (msgNO)
            {
                // 3950 is the reply; the client sends no request of this service.
                case 3950:
                    __parse_ADS2C_GetAdListResult(receiver, os, sessionID);
                    return true;

                // False tells the caller that this parser did not handle the number.
                default:
                    return false;
            }
        }
    }
}
