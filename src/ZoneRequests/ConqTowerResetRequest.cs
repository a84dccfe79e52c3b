/*
 * Resets the conquest tower in the given way. The eReset enum is sent as its int value in the body
 * of a request paired with its response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
//重置
public class ConqTowerResetRequest : MessageSender
{
	public static void Send( eReset eResetType )
	{
		ProtocolCSMsg mObj = SendRequest( ProtocolMsgID.MSGID_ZONE_CONQTOWERRESET_REQUEST,ProtocolMsgID.MSGID_ZONE_CONQTOWERRESET_RESPONSE);
		Zone_ConqTowerReset_Request m_csZone_ConqTowerReset_Request = new Zone_ConqTowerReset_Request();
		m_csZone_ConqTowerReset_Request.iType = ( int )eResetType;
		mObj.m_stMsgBody.m_stZone_ConqTowerReset_Request = m_csZone_ConqTowerReset_Request;
		SendMessage( mObj,Level.High );
	}
}
}
