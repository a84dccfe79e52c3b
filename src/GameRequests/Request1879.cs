using UnityEngine;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;

namespace GameRequests
{
    /// <summary>
    /// Sends the empty request 1879 and expects reply 1880.
    /// </summary>
    public class Request1879 : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_ANABASISSWEEP_REQUEST, ProtocolMsgID.MSGID_ZONE_ANABASISSWEEP_RESPONSE);
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
