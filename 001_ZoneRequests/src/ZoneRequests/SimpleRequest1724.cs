using GameCore;
using GameProtocol;
using GameProtocol.CS;
using Display;


namespace ZoneRequests{
	// 领取公会奖励
public class SimpleRequest1724:MessageSender
{
	public static void Send(  )
	{
		// Header-only claim; the server chooses the reward.
		ProtocolCSMsg mObj = SendRequest( ProtocolMsgID.Zone_MsgID_GetUnionReward_REQUEST,ProtocolMsgID.Zone_MsgID_GetUnionReward_ANSWER);
		SendMessage( mObj,Level.High );
	}
}
}
