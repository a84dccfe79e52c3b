/*
 * Starts an impeachment of the guild president. Only a role id is sent in the body of a request
 * paired with its response ID; no uin is sent.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class ImpeachGuildPresidentRequest : MessageSender
{
	public static void Send(int iRoleId)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_IMPEACHGUILDPRESIDENT_REQUEST, ProtocolMsgID.MSGID_ZONE_IMPEACHGUILDPRESIDENT_RESPONSE);
		Zone_ImpeachGuildPresident_Request stZone_ImpeachGuildPresident_Request = new Zone_ImpeachGuildPresident_Request();
		stZone_ImpeachGuildPresident_Request.iRoleId = iRoleId;
		mObj.m_stMsgBody.m_stZone_ImpeachGuildPresident_Request = stZone_ImpeachGuildPresident_Request;
		SendMessage(mObj, Level.High);
	}
}
}
