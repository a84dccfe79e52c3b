/*
 * Requests the guild auction record; the call takes no arguments and sends a high-priority message
 * with an empty body.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class GuildAuctionRecordRequest : MessageSender
{
	public static void Send()
	{
		// The response ID passed here names the reply this request expects.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILDAUCTIONRECORD_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILDAUCTIONRECORD_RESPONSE);
		// The body is empty but attached, unlike the header-only senders.
		Zone_GuildAuctionRecord_Request stZone_GuildAuctionRecord_Request = new Zone_GuildAuctionRecord_Request();
		mObj.m_stMsgBody.m_stZone_GuildAuctionRecord_Request = stZone_GuildAuctionRecord_Request;
		SendMessage(mObj, Level.High);
	}
}
}
