/*
 * Replaces the guild declaration text with the given string. The string is copied unchanged, with
 * no trimming or empty check, into a request paired with its response ID.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class EditDeclarationRequest : MessageSender
{
	public static void Send(string strNewDeclaration)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_EDITDEC_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_EDITDEC_RESPONSE);
		Zone_EditDeclaration_Request stZone_EditDeclaration_Request = new Zone_EditDeclaration_Request();
		stZone_EditDeclaration_Request.strNewDeclaration = strNewDeclaration;
		mObj.m_stMsgBody.m_stZone_EditDeclaration_Request = stZone_EditDeclaration_Request;
		SendMessage(mObj, Level.High);
	}
}
}
