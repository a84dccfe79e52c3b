/*
 * Sends the ranking requests: the player's own rank for a rank type, a slice of a ranking list,
 * and the guild fight-value ranking. Each pairs its request id with a response id and sends at
 * Level.High.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ProgressRequests
{
    public class SelfRankRequest : MessageSender
    {
        public static void Send(int rankType)
        {
            ProtocolCSMsg message = SendRequest(ProtocolMsgID.MSGID_ZONE_SELFRANK_REQUEST, ProtocolMsgID.MSGID_ZONE_SELFRANK_RESPONSE);

            Zone_SelfRank_Request request = new Zone_SelfRank_Request();
            request.iRankType = rankType;
            message.m_stMsgBody.m_stZone_SelfRank_Request = request;

            SendMessage(message, Level.High);
        }
    }

    public class RankListRequest : MessageSender
    {
        public static void Send(int rankType, int rankFrom, int rankTo)
        {
            ProtocolCSMsg message = SendRequest(ProtocolMsgID.MSGID_ZONE_RANKLIST_REQUEST, ProtocolMsgID.MSGID_ZONE_RANKLIST_RESPONSE);

            Zone_RankList_Request request = new Zone_RankList_Request();
            request.iRankType = rankType;
            // rankFrom and rankTo are sent exactly as the caller passes them; they are not
            // reordered or clamped here.
            request.iRankFrom = rankFrom;
            request.iRankTo = rankTo;
            message.m_stMsgBody.m_stZone_RankList_Request = request;

            SendMessage(message, Level.High);
        }
    }

    public class GuildFightValueRankRequest : MessageSender
    {
        /// <summary>
        /// 获取帮会战力排行
        /// </summary>
        public static void Send()
        {
            ProtocolCSMsg message = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILDFIGHTVALUERANK_REQUEST
                , ProtocolMsgID.MSGID_ZONE_GUILDFIGHTVALUERANK_RESPONSE);

            // The guild ranking takes no parameters, but an empty request body is still attached.
            message.m_stMsgBody.m_stZone_GuildFightValueRank_Request = new Zone_GuildFightValueRank_Request();
            SendMessage(message, Level.High);
        }
    }
}
