using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using App.Smithy;
using Display;

namespace ProgressRequests
{
    /// <summary>
    /// Refreshes the list of players who can be robbed for chip chipId.
    /// </summary>
    public class FreshWrestListRequest : MessageSender
    {
        public static void Send(int chipId)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_FRESHWREST_REQUEST, ProtocolMsgID.MSGID_FRESHWREST_RESPONSE);

            Zone_FreshWrestList_Request request = new Zone_FreshWrestList_Request();
            request.ChipID = chipId;
            msg.m_stMsgBody.m_stZone_FreshWrestList_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    /// <summary>
    /// Asks for the snatch history (the records screen waits for its reply), then clears the snatch
    /// fight-record flag without waiting for the reply.
    /// </summary>
    public class WrestStopRequest : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_WRESTHISTORY_REQUEST, ProtocolMsgID.MSGID_WRESTHISTORY_RESPONSE);

            SendMessage(msg, Level.High);
            SnatchState.FightRecordFlag(false);
        }
    }

    /// <summary>
    /// Tries to snatch chip chipId from player roleID.
    /// </summary>
    public class WrestTreasureRequest : MessageSender
    {
        public static void Send(int chipId, int roleID)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_WRESTTREASURE_REQUEST, ProtocolMsgID.MSGID_WRESTTREASURE_RESPONSE);

            Zone_WrestTreasure_Request request = new Zone_WrestTreasure_Request();
            request.ChipID = chipId;
            request.iRoleID = roleID;
            msg.m_stMsgBody.m_stZone_WrestTreasure_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    /// <summary>
    /// Wrest double-times request. The request has no body.
    /// Sends MSGID_ZONE_CLEARPVPCD (no double-times id exists): its callers, in ArenaScreen, pay to clear the arena cooldown.
    /// </summary>
    public class BareRequestThree : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_CLEARPVPCD_REQUEST, ProtocolMsgID.MSGID_ZONE_CLEARPVPCD_RESPONSE);
            SendMessage(msg, Level.High);
        }
    }

    /// <summary>
    /// Reports the snatch fight result to the server.
    /// </summary>
    public class WrestResultRequest : MessageSender
    {
        public static void Send(int pvpResult)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_WRESTRESULT_REQUEST, ProtocolMsgID.MSGID_WRESTRESULT_RESPONSE);

            Zone_WrestResult_Request request = new Zone_WrestResult_Request();
            request.iWrestResult = pvpResult;
            msg.m_stMsgBody.m_stZone_WrestResult_Request = request;

            SendMessage(msg, Level.High);
        }
    }
}
