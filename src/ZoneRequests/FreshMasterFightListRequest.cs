/*
 * Requests a refresh of the master fight list. The FIGHT_MASTER_REFRESH_TYPE enum is sent as its
 * int value in iType, the only body field, of a paired request.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;


namespace ZoneRequests{
//武将刷新列表
public class FreshMasterFightListRequest : MessageSender
{
	public static void Send( FIGHT_MASTER_REFRESH_TYPE eRefreshType )
	{
		ProtocolCSMsg mObj = SendRequest( ProtocolMsgID.MSGID_ZONE_FRESHMASTERLIST_REQUEST,ProtocolMsgID.MSGID_ZONE_FRESHMASTERLIST_RESPONSE);
		Zone_FreshMasterFightList_Request mMessage = new Zone_FreshMasterFightList_Request();
		mMessage.iType = ( int )eRefreshType;

		mObj.m_stMsgBody.m_stZone_FreshMasterFightList_Request = mMessage;
		SendMessage( mObj,Level.High );
	}
}
}
