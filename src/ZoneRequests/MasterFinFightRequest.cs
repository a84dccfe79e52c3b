/*
 * Reports a master fight result. The int passed in is written unchanged into iPVPResult of a
 * request paired with its finish-fight response ID.
 */
using GameProtocol.CS;
using GameProtocol;
using Display;

namespace ZoneRequests{
//武将战斗结果
public class MasterFinFightRequest : MessageSender
{
	public static void Send( int ePVPResult )
	{
		ProtocolCSMsg mObj = SendRequest( ProtocolMsgID.MSGID_ZONE_MASTERFINISHFIGHT_REQUEST,ProtocolMsgID.MSGID_ZONE_MASTERFINISHFIGHT_RESPONSE);
		Zone_MasterFinFight_Request mMessage = new Zone_MasterFinFight_Request();
		mMessage.iPVPResult = ePVPResult;
		mObj.m_stMsgBody.m_stZone_MasterFinFight_Request = mMessage;
		SendMessage( mObj,Level.High );
	}
}
}
