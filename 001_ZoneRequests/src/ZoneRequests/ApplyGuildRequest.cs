using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class ApplyGuildRequest : MessageSender
{
	public static void Send(int iGuildId)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.Zone_MsgID_ApplyGuild_REQUEST, ProtocolMsgID.Zone_MsgID_ApplyGuild_ANSWER);
		Zone_ApplyGuild_Request stZone_ApplyGuild_Request = new Zone_ApplyGuild_Request();
		// Applies to join the guild with this ID; the client sends it without checking it.
		stZone_ApplyGuild_Request.iGuildId = iGuildId;
		mObj.m_stMsgBody.m_stZone_ApplyGuild_Request = stZone_ApplyGuild_Request;
		SendMessage(mObj, Level.High);
	}
}
}
