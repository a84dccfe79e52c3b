using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ProgressRequests
{
    /// <summary>
    /// Asks for world boss info. The request has no body.
    /// </summary>
    public class BareRequestFour : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg message = SendRequest(ProtocolMsgID.MSG_ZONE_WORLDBOSSINFO_REQUEST
                , ProtocolMsgID.MSG_ZONE_WORLDBOSSINFO_RESPONSE);

            SendMessage(message, Level.High);
        }
    }

    /// <summary>
    /// Starts a world boss fight for the given activity id.
    /// </summary>
    public class FightWorldBossRequest : MessageSender
    {
        public static void Send(int activeId)
        {
            ProtocolCSMsg message = SendRequest(ProtocolMsgID.MSG_ZONE_FIGHTWORLDBOSS_REQUEST
                , ProtocolMsgID.MSG_ZONE_FIGHTWORLDBOSS_RESPONSE);

            Zone_FightWorldBoss_Request request = new Zone_FightWorldBoss_Request();
            request.iActiveID = activeId;
            message.m_stMsgBody.m_stZone_FightWorldBoss_Request = request;

            SendMessage(message, Level.High);
        }
    }

    /// <summary>
    /// Uploads the damage dealt. It uses CreateMsg, so no response is awaited.
    /// </summary>
    public class WorldBossHurtUploadRequest : MessageSender
    {
        public static void Send(int hurt)
        {
            ProtocolCSMsg message = CreateMsg(ProtocolMsgID.MSG_ZONE_UPLOADWORLDBOSSHURT_REQUEST);

            Zone_WorldBossHurt_Upload request = new Zone_WorldBossHurt_Upload();
            request.iHurt = hurt;
            message.m_stMsgBody.m_stZone_WorldBossHurt_Upload = request;

            SendMessage(message, Level.High);
        }
    }

    /// <summary>
    /// World boss inspire. The request has no body.
    /// </summary>
    public class BareRequestFive : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg message = SendRequest(ProtocolMsgID.MSG_ZONE_WORLDBOSSINSPIRE_REQUEST
                , ProtocolMsgID.MSG_ZONE_WORLDBOSSINSPIRE_RESPONSE);

            SendMessage(message, Level.High);
        }
    }

    /// <summary>
    /// Asks for the world boss cooldown info.
    /// </summary>
    public class BareRequestSix : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg message = SendRequest(ProtocolMsgID.MSG_ZONE_WORLDBOSSCDINFO_REQUEST
                , ProtocolMsgID.MSG_ZONE_WORLDBOSSCDINFO_RESPONSE);

            SendMessage(message, Level.High);
        }
    }

    /// <summary>
    /// Clears the world boss cooldown. The request has no body.
    /// </summary>
    public class BareRequestSeven : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg message = SendRequest(ProtocolMsgID.MSG_ZONE_WORLDBOSSCLEARCD_REQUEST
                , ProtocolMsgID.MSG_ZONE_WORLDBOSSCLEARCD_RESPONSE);

            SendMessage(message, Level.High);
        }
    }
}
