/*
 * Starts a master fight against one role. The target role id and a time value are copied as given
 * into the body of a request paired with its start-fight response ID.
 */
using GameProtocol.CS;
using GameProtocol;
using Display;

namespace ZoneRequests{
//开始搜索限时BOSS
public class MasterFightSomeOneRequest : MessageSender
{
	public static void Send( int iRoleid, int iTime )
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_MASTERSTARTFIGHT_REQUEST,ProtocolMsgID.MSGID_ZONE_MASTERSTARTFIGHT_RESPONSE);
		Zone_MasterFightSomeOne_Request m_stZone_MasterFightSomeOne_Request = new Zone_MasterFightSomeOne_Request();
		m_stZone_MasterFightSomeOne_Request.iRoleid = iRoleid;
		m_stZone_MasterFightSomeOne_Request.iTime = iTime;
		mObj.m_stMsgBody.m_stZone_MasterFightSomeOne_Request= m_stZone_MasterFightSomeOne_Request;
		SendMessage( mObj,Level.High );
	}
}
}
