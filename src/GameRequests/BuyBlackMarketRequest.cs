/*
 * Buys the black-market item in one slot. SendRequest pairs the buy request ID with its response
 * ID, the slot id is copied into the body, and the message is sent at high level.
 */
using GameProtocol.CS;
using GameProtocol;
using Display;


namespace GameRequests{
//请求捞物品
public class BuyBlackMarketRequest : MessageSender
{
	public static void Send( int iSlotId  ){
		ProtocolCSMsg mObj = SendRequest( ProtocolMsgID.MSGID_ZONE_BUYBLACKMARKET_REQUEST,ProtocolMsgID.MSGID_ZONE_BUYBLACKMARKET_RESPONSE );
		Zone_BuyBlackMarket_Request mMessage = new Zone_BuyBlackMarket_Request();
		mMessage.iSlotId = iSlotId; 
		mObj.m_stMsgBody.m_stZone_BuyBlackMarket_Request = mMessage;
		SendMessage( mObj,Level.High );
	}
}
}
