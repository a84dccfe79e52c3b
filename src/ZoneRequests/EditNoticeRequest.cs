/*
 * Replaces the guild notice with the given string. The string is copied unchanged, with no
 * trimming or empty check, into a request paired with its response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class EditNoticeRequest : MessageSender
{
	public static void Send(string strNewNotice)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_EDITNOTICE_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_EDITNOTICE_RESPONSE);
		Zone_EditNotice_Request stZone_EditNotice_Request = new Zone_EditNotice_Request();
		stZone_EditNotice_Request.strNewNotice = strNewNotice;
		mObj.m_stMsgBody.m_stZone_EditNotice_Request = stZone_EditNotice_Request;
		SendMessage(mObj, Level.High);
	}
}
}
