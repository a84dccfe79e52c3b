using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ProgressRequests
{
    /// <summary>
    /// Asks for world boss info. The request has no body.
    /// Sends MSGID_ZONE_ENTER_WORLDBOSS (no info id exists): its callers, WorldBossManager and WorldBossEnterScreen, refresh the boss state.
    /// </summary>
    public class BareRequestFour : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg message = SendRequest(ProtocolMsgID.MSGID_ZONE_ENTER_WORLDBOSS_REQUEST
                , ProtocolMsgID.MSGID_ZONE_ENTER_WORLDBOSS_RESPONSE);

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
            ProtocolCSMsg message = SendRequest(ProtocolMsgID.MSGID_ZONE_FIGHT_WORLDBOSS_REQUEST
                , ProtocolMsgID.MSGID_ZONE_FIGHT_WORLDBOSS_RESPONSE);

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
            ProtocolCSMsg message = CreateMsg(ProtocolMsgID.MSGID_ZONE_WORLDBOSS_HURT_UPLOAD);

            Zone_WorldBossHurt_Upload request = new Zone_WorldBossHurt_Upload();
            request.iHurt = hurt;
            message.m_stMsgBody.m_stZone_WorldBossHurt_Upload = request;

            SendMessage(message, Level.High);
        }
    }

    /// <summary>
    /// World boss inspire. The request has no body.
    /// Sends MSGID_ZONE_FIN_WORLDBOSS (no inspire id exists): its one caller, WorldBossMode, sends it when the fight's result is reported.
    /// </summary>
    public class BareRequestFive : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg message = SendRequest(ProtocolMsgID.MSGID_ZONE_FIN_WORLDBOSS_REQUEST
                , ProtocolMsgID.MSGID_ZONE_FIN_WORLDBOSS_RESPONSE);

            SendMessage(message, Level.High);
        }
    }

    /// <summary>
    /// Asks for the world boss cooldown info.
    /// Sends MSGID_ZONE_WORLDBOSS_BLOOD (no cooldown-info id exists): its one caller, WorldBossEnterScreen, polls the boss's blood.
    /// </summary>
    public class BareRequestSix : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg message = SendRequest(ProtocolMsgID.MSGID_ZONE_WORLDBOSS_BLOOD_REQUEST
                , ProtocolMsgID.MSGID_ZONE_WORLDBOSS_BLOOD_RESPONSE);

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
            ProtocolCSMsg message = SendRequest(ProtocolMsgID.MSGID_ZONE_CLEARCD_WORLDBOSS_REQUEST
                , ProtocolMsgID.MSGID_ZONE_CLEARCD_WORLDBOSS_RESPONSE);

            SendMessage(message, Level.High);
        }
    }
}
