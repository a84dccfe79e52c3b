/*
 * Buys items from the master store by item id and count, sending both in a request paired with its
 * buy response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
//武将商店
public class MasterStoreBuyRequest : MessageSender
{
	public static void Send( int iItemId, int iCount )
	{
		// A negative count returns without sending or reporting anything, while zero still goes
		// through. For example, iCount -1 sends nothing, but iCount 0 sends a request for 0 items.
		if( iCount < 0 )
			return;
		
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_MASTERBUY_REQUEST,ProtocolMsgID.MSGID_ZONE_MASTERBUY_RESPONSE);
		Zone_MasterStore_Buy_Request m_stZone_MasterStore_Buy_Request = new Zone_MasterStore_Buy_Request();
		m_stZone_MasterStore_Buy_Request.iItemid = iItemId;
		m_stZone_MasterStore_Buy_Request.iItemNum = iCount;
		mObj.m_stMsgBody.m_stZone_MasterStore_Buy_Request= m_stZone_MasterStore_Buy_Request;
		SendMessage( mObj,Level.High );
	}
}
}
