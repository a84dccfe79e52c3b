/*
 * Places a bid in a guild auction on one booty id. Both the added offer and the offer price are
 * sent as given; the code does not check that they agree or are positive.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class GuildAuctionRequest : MessageSender
{
	public static void Send(int iBootyId, int iAddOfferPrice, int iOfferPrice)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILDAUCTION_REUQEST, ProtocolMsgID.MSGID_ZONE_GUILDAUCTION_RESPONSE);
		Zone_GuildAuction_Request stZone_GuildAuction_Request = new Zone_GuildAuction_Request();
		stZone_GuildAuction_Request.iBootyId = iBootyId;
		stZone_GuildAuction_Request.iAddOfferPrice = iAddOfferPrice;
		stZone_GuildAuction_Request.iOfferPrice = iOfferPrice;
		mObj.m_stMsgBody.m_stZone_GuildAuction_Request = stZone_GuildAuction_Request;
		SendMessage(mObj, Level.High);
	}
}
}
