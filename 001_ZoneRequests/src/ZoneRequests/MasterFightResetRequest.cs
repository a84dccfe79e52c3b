using GameCore;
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
		ProtocolCSMsg mObj = SendRequest( ProtocolMsgID.Zone_MsgID_GetMasterStatus_REQUEST,ProtocolMsgID.Zone_MsgID_GetMasterStatus_ANSWER);
		SendMessage( mObj,Level.High );

		// This runs right after sending, before any answer, so the record shows as hidden even if
		// the request fails.
		FightMasterState.SetFightRecordShown(false);
	}
}
}
