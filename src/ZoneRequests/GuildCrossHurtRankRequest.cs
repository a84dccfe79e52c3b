/*
 * Sends one cross ID with the ranking request; the damage upload sender and the open-cross sender
 * carry the same kind of ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class GuildCrossHurtRankRequest : MessageSender
{
	public static void Send(int iCrossId)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILDCROSSHURTRANK_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILDCROSSHURTRANK_RESPONSE);
		Zone_GuildCrossHurtRank_Request stZone_GuildCrossHurtRank_Request = new Zone_GuildCrossHurtRank_Request();
		// Asks for the damage ranking of the given cross instance.
		stZone_GuildCrossHurtRank_Request.iCrossId = iCrossId;
		mObj.m_stMsgBody.m_stZone_GuildCrossHurtRank_Request = stZone_GuildCrossHurtRank_Request;
		SendMessage(mObj, Level.High);
	}
}
}
