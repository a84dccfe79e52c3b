using UnityEngine;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;

namespace GameRequests
{
    /// <summary>
    /// Sends the empty anabasis sweep request and expects its reply.
    /// </summary>
    public class AnabasisSweepRequest : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_ANABASISSWEEP_REQUEST, ProtocolMsgID.MSGID_ZONE_ANABASISSWEEP_RESPONSE);
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
