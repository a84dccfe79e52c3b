/*
 * Requests the master revenge list, then sets the fight record to not shown right after
 * SendMessage returns.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;
using Activities;



namespace ZoneRequests{
//请求战斗列表协议
public class MasterFightResetRequest : MessageSender
{
	public static void Send()
	{
		ProtocolCSMsg mObj = SendRequest( ProtocolMsgID.MSGID_ZONE_MASTERREVENGELIST_REQUEST,ProtocolMsgID.MSGID_ZONE_MASTERREVENGELIST_RESPONSE);
		SendMessage( mObj,Level.High );

		FightMasterState.SetFightRecordShown(false);
	}
}
}
