/*
 * Sends arena and player-query messages. Challenging a player and reporting a PvP result go
 * through SendRequest with a response id. The three player queries are built with CreateMsg from
 * the request id alone. QueryPlayerRequest and QueryPlayerWithWorldRequest fill the same
 * query-by-id body under the same message id; the second also sets a world id.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ProgressRequests
{
    public class FightSomeOneRequest : MessageSender
    {
        /// <summary>
        /// 挑战玩家
        /// </summary>
        public static void Send(int iIndex)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_FIGHTSOMEONE_REQUEST, ProtocolMsgID.MSGID_ZONE_FIGHTSOMEONE_RESPONSE);

            Zone_FightSomeOne_Request request = new Zone_FightSomeOne_Request();
            // The target is picked by an index passed as given, not by role id.
            request.iIndex = iIndex;
            msg.m_stMsgBody.m_stZone_FightSomeOne_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class PvpFinishFightRequest : MessageSender
    {
        /// <summary>
        /// 告诉服务器本局PVP胜负
        /// </summary>
        public static void Send(int iPVPResult)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_PVPFINISHFIGHT_REQUEST, ProtocolMsgID.MSGID_ZONE_PVPFINISHFIGHT_RESPONSE);

            Zone_PVPFinFight_Request request = new Zone_PVPFinFight_Request();
            // The result goes over as a plain int, with no check of its value here.
            request.iPVPResult = iPVPResult;
            msg.m_stMsgBody.m_stZone_PVPFinFight_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class QueryBasicPlayerRequest : MessageSender
    {
        public static void Send(int roleId)
        {
            // The basic query has its own message id and carries only the role id, with no robot
            // type or world id.
            ProtocolCSMsg msg = CreateMsg(ProtocolMsgID.MSGID_ZONE_QUERYBASICPLAYERBYID_REQUEST);

            Zone_QueryBasicPlayerById_Request request = new Zone_QueryBasicPlayerById_Request();
            request.iRoleId = roleId;
            msg.m_stMsgBody.m_stZone_QueryBasicPlayerById_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class QueryPlayerRequest : MessageSender
    {
        public static void Send(int roleId, RobotType type)
        {
            // iWorldId is not set here, unlike in QueryPlayerWithWorldRequest below.
            ProtocolCSMsg msg = CreateMsg(ProtocolMsgID.MSGID_ZONE_QUERYPLAYERBYID_REQUEST);

            Zone_QueryPlayerById_Request request = new Zone_QueryPlayerById_Request();
            request.iRoleId = roleId;
            request.iType = type;
            msg.m_stMsgBody.m_stZone_QueryPlayerById_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class QueryPlayerWithWorldRequest : MessageSender
    {
        public static void Send(int worldId, int roleId, RobotType type)
        {
            ProtocolCSMsg msg = CreateMsg(ProtocolMsgID.MSGID_ZONE_QUERYPLAYERBYID_REQUEST);

            Zone_QueryPlayerById_Request request = new Zone_QueryPlayerById_Request();
            request.iRoleId = roleId;
            request.iType = type;
            // Setting the world id is the only difference from QueryPlayerRequest; the message id
            // and body type are the same.
            request.iWorldId = worldId;
            msg.m_stMsgBody.m_stZone_QueryPlayerById_Request = request;

            SendMessage(msg, Level.High);
        }
    }
}
